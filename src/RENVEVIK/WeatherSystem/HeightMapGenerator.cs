/*
 * Keeps a downward-looking orthographic camera above this object and uses it to find terrain
 * heights by raycasting. OnEnable creates the camera and OnDisable destroys it, so GetHeight works
 * only while the component is enabled. Update moves the camera 42.5 above this object and caches
 * its view-projection matrix, but only while WeatherSystem.instance exists with toggle on.
 * GetHeight projects a world XZ point through that cached matrix into the camera's viewport and
 * casts a ray from there down to the far clip plane against hitLayer.
 */
using UnityEngine;

namespace RENVEVIK.WeatherSystem
{
    [DisallowMultipleComponent]
    [HideInInspector]
    /// <summary>
    /// 地形高度图生成器
    /// </summary>
    public class HeightMapGenerator : MonoBehaviour
    {
        public LayerMask hitLayer;
        private GameObject _goTopViewSceneCamera;
        private Matrix4x4 _mat4ViewProjection;

        public float GetHeight(Vector2 vec2Target, out bool successed)
        {
            // The point is taken at y = 0 and projected into clip space. The camera is
            // orthographic, so w stays 1 and no divide is needed. Until the first Update the
            // matrix is identity, so x passes straight through and y is 0.
            Vector4 vec4WorldHeight = _mat4ViewProjection * new Vector4(vec2Target.x, 0.0f, vec2Target.y, 1.0f);

            // Clip range [-1, 1] is remapped to viewport [0, 1]. For example, a clip x of 0.4
            // becomes 0.7.
            vec4WorldHeight.x = vec4WorldHeight.x * 0.5f + 0.5f;
            vec4WorldHeight.y = vec4WorldHeight.y * 0.5f + 0.5f;
            vec4WorldHeight.z = 1.0f;

            var camHeight = _goTopViewSceneCamera.GetComponent<Camera>();

            Ray ray = camHeight.ViewportPointToRay(vec4WorldHeight);

            RaycastHit hitHeight;
            // The ray starts at the camera, as the near plane is 0, and reaches the far clip.
            if (Physics.Raycast(ray, out hitHeight, camHeight.farClipPlane, hitLayer))
            {
                if (hitHeight.transform == null)
                {
                    successed = false;
                    // A hit with no transform is still reported as a failure, but the hit height
                    // is returned.
                    return hitHeight.point.y;
                }

                successed = true;
                return hitHeight.point.y;
            }

            successed = false;
            // On a miss this returns the lowest height the ray could reach. For example, with this
            // object at y = 100 the camera is at 142.5, so the result is 142.5 - 150 = -7.5.
            return -camHeight.farClipPlane +  camHeight.transform.position.y;
        }

        void Awake()
        {
            _goTopViewSceneCamera = null;
            _mat4ViewProjection = Matrix4x4.identity;

            // A mask with no layers set falls back to the single layer named "Terrain".
            if (this.hitLayer <= 0)
            {
                this.hitLayer = 1 << LayerMask.NameToLayer("Terrain");
            }
        }

        void OnEnable()
        {
            CreateTopViewSceneCamera();
        }

        void OnDisable()
        {
            ReleaseTopViewSceneCamera();
        }

        void Update()
        {
            if (WeatherSystem.instance == null || !WeatherSystem.instance.toggle)
            {
                return;
            }

            Vector3 vec3Position = this.gameObject.GetComponent<Transform>().position;
            // The camera sits 42.5 above this object, so with a far clip of 150 the rays reach
            // 107.5 below it.
            vec3Position.y += 42.5f;

            Camera camHeight = _goTopViewSceneCamera.GetComponent<Camera>();

            // GetComponentInParent checks the camera's own GameObject first, so this is the
            // camera's own Transform.
            Transform trsCamera = camHeight.GetComponentInParent<Transform>();

            trsCamera.position = vec3Position;

            // Both matrices are reset so they follow the camera's new position and settings before
            // the product is cached for GetHeight.
            camHeight.ResetProjectionMatrix();
            camHeight.ResetWorldToCameraMatrix();

            _mat4ViewProjection = camHeight.projectionMatrix * camHeight.worldToCameraMatrix;
        }

        private void CreateTopViewSceneCamera()
        {
            this._goTopViewSceneCamera = new GameObject("Top View Scene Camera", typeof(Camera));
            this._goTopViewSceneCamera.transform.parent = this.gameObject.transform;
            this._goTopViewSceneCamera.hideFlags = HideFlags.DontSave;

            Quaternion quaternion = Quaternion.identity;
            // A 90 degree pitch about X makes the camera look straight down.
            quaternion.eulerAngles = new Vector3(90.0f, 0.0f, 0.0f);

            Transform trsTransform = this._goTopViewSceneCamera.GetComponent<Transform>();
            trsTransform.rotation = quaternion;

            Camera camHeight = this._goTopViewSceneCamera.GetComponent<Camera>();
            // An orthographic size of 150 gives a 300 m tall view. The camera stays disabled, so
            // it never renders and is used only for its matrices and rays.
            camHeight.orthographicSize = 150.0f;
            camHeight.orthographic = true;
            camHeight.clearFlags = CameraClearFlags.SolidColor;
            camHeight.backgroundColor = new Color(1.0f, 1.0f, 1.0f);
            camHeight.enabled = false;
            camHeight.hideFlags = HideFlags.DontSave;
            camHeight.nearClipPlane = 0.0f;
            camHeight.farClipPlane = 150.0f;
        }

        private void ReleaseTopViewSceneCamera()
        {
            if (this._goTopViewSceneCamera != null)
            {
                DestroyImmediate(this._goTopViewSceneCamera);
                this._goTopViewSceneCamera = null;
            }
        }
    }
}
