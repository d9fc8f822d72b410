/*
 * Renders a planar reflection of what the main camera sees into a 512 texture whenever this object
 * is about to be rendered, and binds it to the object's materials. The mirror plane passes through
 * this transform's position with its up vector as the normal, shifted along that normal by
 * m_ClipPlaneOffset. The reflection camera is created on first render and destroyed with the
 * texture in OnDisable. A static flag stops the reflection camera's own render from starting
 * another one.
 */
using UnityEngine;
namespace RENVEVIK.WeatherSystem
{
    /// <summary>
    /// 水面反射贴图生成器，生成水面反射中用到的反射贴图
    /// 存储场景对应的反射贴图信息
    /// 生成规则：
    /// 只制作视锥体内的场景反射贴图，视锥体内对于水体可观察的其他物体或者音源
    /// 水体完全挂载在主摄像机
    /// 参考资料：https://docs.unity3d.com/Manual/DirectionalLightShadows.html
    /// </summary>
    public class ReflectMapGenerator : MonoBehaviour
    {
        /// <summary>
        /// Shifts both the mirror plane and the oblique clip plane along the surface normal.
        /// </summary>
        public float m_ClipPlaneOffset;
        public LayerMask m_ReflectLayer;

        //临时变量
        private int _iRenderTextureSize;

        //创建的反射相机
        private Camera _camReflectScene;

        //输出的反射图贴图
        private RenderTexture _rtReflectMap;

        // Set while the reflection camera renders, so the water's own render message does not start it again.
        private static bool s_bInsideRendering;

        // Use this for initialization
        void OnEnable()
        {
            // A 512 square map with a 16-bit depth buffer, created on each enable as OnDisable destroys it.
            _iRenderTextureSize = 512;
            //创建反射贴图
            _rtReflectMap = new RenderTexture(_iRenderTextureSize,
                                              _iRenderTextureSize,
                                              0);

            _rtReflectMap.name = "Scene Reflect Map";
            _rtReflectMap.depth = 16;
            _rtReflectMap.isPowerOfTwo = true;
        }


        /// <summary>
        /// Projection settings are copied only once; the projection matrix itself is rebuilt from the
        /// main camera's on each render.
        /// </summary>
        void BuildReflectSceneCamera(ref Camera camCurrent)
        {
            // The camera is disabled so it renders only through the explicit Render call. It is
            // not parented to this object.
            GameObject goReflectSceneCamera = new GameObject("Reflect Scene Camera", typeof(Camera));
            _camReflectScene = goReflectSceneCamera.GetComponent<Camera>();

            _camReflectScene.enabled = false;
            _camReflectScene.transform.position = this.transform.position;
            _camReflectScene.transform.rotation = this.transform.rotation;
            _camReflectScene.clearFlags = CameraClearFlags.Skybox;
            _camReflectScene.farClipPlane = camCurrent.farClipPlane;
            _camReflectScene.nearClipPlane = camCurrent.nearClipPlane;
            _camReflectScene.orthographic = camCurrent.orthographic;
            _camReflectScene.orthographicSize = camCurrent.orthographicSize;
            _camReflectScene.fieldOfView = camCurrent.fieldOfView;
            _camReflectScene.aspect = camCurrent.aspect;

            goReflectSceneCamera.hideFlags = HideFlags.DontSave;
        }

        //矩阵通过四位平面公式的反射映射矩阵
        void CalculateReflectionMatrix(ref Matrix4x4 mat4Reflect, Vector4 vec4Plane)
        {
            // This is the reflection x' = x - 2(n·x + d)n across the plane n·x + d = 0, which
            // assumes a unit normal. For example, for the plane y = 2, given as (0, 1, 0, -2), the
            // y row becomes (0, -1, 0, 4), so y = 5 maps to -1.
            mat4Reflect.m00 = (1F - 2F * vec4Plane[0] * vec4Plane[0]);
            mat4Reflect.m01 = (- 2F * vec4Plane[0] * vec4Plane[1]);
            mat4Reflect.m02 = (- 2F * vec4Plane[0] * vec4Plane[2]);
            mat4Reflect.m03 = (- 2F * vec4Plane[3] * vec4Plane[0]);

            mat4Reflect.m10 = (- 2F * vec4Plane[1] * vec4Plane[0]);
            mat4Reflect.m11 = (1F - 2F * vec4Plane[1] * vec4Plane[1]);
            mat4Reflect.m12 = (- 2F * vec4Plane[1] * vec4Plane[2]);
            mat4Reflect.m13 = (- 2F * vec4Plane[3] * vec4Plane[1]);

            mat4Reflect.m20 = (- 2F * vec4Plane[2] * vec4Plane[0]);
            mat4Reflect.m21 = (- 2F * vec4Plane[2] * vec4Plane[1]);
            mat4Reflect.m22 = (1F - 2F * vec4Plane[2] * vec4Plane[2]);
            mat4Reflect.m23 = (- 2F * vec4Plane[3] * vec4Plane[2]);

            mat4Reflect.m30 = 0F;
            mat4Reflect.m31 = 0F;
            mat4Reflect.m32 = 0F;
            mat4Reflect.m33 = 1F;
        }

        // Given position/normal of the plane, calculates plane in camera space.
        Vector4 CalculateCameraSpacePlane(Camera cam, Vector3 vec3Pos, Vector3 vec3Normal, float fSideSign)
        {
            // Moving the point by the offset keeps this plane matching the one built in
            // OnWillRenderObject.
            Vector3 vec3CalculatedPos = vec3Pos + vec3Normal * m_ClipPlaneOffset;
            Matrix4x4 mat4WorldToCameraMatrix = cam.worldToCameraMatrix;

            Vector3 vec3ReflectPos = mat4WorldToCameraMatrix.MultiplyPoint(vec3CalculatedPos);
            // fSideSign flips which side of the plane counts as visible.
            Vector3 vec3ReflectNormal = mat4WorldToCameraMatrix.MultiplyVector(vec3Normal) * fSideSign;
            return new Vector4(vec3ReflectNormal.x, vec3ReflectNormal.y, vec3ReflectNormal.z,
                               -Vector3.Dot(vec3ReflectPos, vec3ReflectNormal));
        }

        // Called once for each camera
        void OnWillRenderObject()
        {
            Camera camMain = Camera.main;
            // Unity calls this for every camera that renders the object, but the reflection is
            // always taken from Camera.main.
            if (!camMain || s_bInsideRendering)
            {
                return;
            }

            if (!_camReflectScene)
            {
                BuildReflectSceneCamera(ref camMain);
            }

            Vector3 vec3Pos = transform.position;
            Vector3 vec3UpNormal = transform.up;

            //构造水面的反射平面
            float fDot = -Vector3.Dot(vec3UpNormal, vec3Pos) - m_ClipPlaneOffset;
            var vec4Plane = new Vector4(vec3UpNormal.x,
                                        vec3UpNormal.y,
                                        vec3UpNormal.z,
                                        fDot);

            var mat4Reflect = Matrix4x4.zero;
            CalculateReflectionMatrix(ref mat4Reflect, vec4Plane);
            // The reflection is applied in world space before the main camera's view, so the
            // reflection camera sees a mirrored world.
            _camReflectScene.worldToCameraMatrix = camMain.worldToCameraMatrix * mat4Reflect;

            Vector4 clipPlane = CalculateCameraSpacePlane(_camReflectScene, vec3Pos, vec3UpNormal, 1.0f);
            // The oblique projection replaces the near plane with the water plane, so geometry
            // below the surface is cut out of the reflection.
            _camReflectScene.projectionMatrix = camMain.CalculateObliqueMatrix(clipPlane);
            //不渲染第8层
            _camReflectScene.cullingMask = ~(1 << 8);
            _camReflectScene.targetTexture = _rtReflectMap;
           
            
            s_bInsideRendering = true;
            // Mirroring reverses triangle winding, so culling is inverted during the render and
            // restored afterwards.
            GL.invertCulling = true;
            
            _camReflectScene.Render();
            
            GL.invertCulling = false;
            s_bInsideRendering = false;

            // This needs a MeshRenderer on this object. Writing to sharedMaterials also changes
            // every other renderer that uses those materials.
            Material[] mats = GetComponent<MeshRenderer>().sharedMaterials;
            for (int i = 0; i < mats.Length; i++)
            {
                mats[i].SetTexture("m_texReflectScene", _rtReflectMap);
            }
        }

        void OnDisable()
        {
            if (_rtReflectMap)
            {
                DestroyImmediate(_rtReflectMap);
                _rtReflectMap = null;
            }

            if (_camReflectScene)
            {
                // The camera is rebuilt on the next render after a re-enable, since
                // OnWillRenderObject checks for it.
                DestroyImmediate(_camReflectScene.gameObject);
                _camReflectScene = null;
            }
        }
    }
}
