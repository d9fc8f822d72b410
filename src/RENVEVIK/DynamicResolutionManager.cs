/*
 * Lowers the rendering resolution of the attached camera when the measured frame rate falls below
 * targetFPS. Update counts frames and, once per second, sets activeDownsampling, whose setter
 * marks the state dirty on any change. LateUpdate then builds a render texture at that scaled size
 * and points the camera at it. A second camera, found by name or created, draws only a layer-16
 * GUITexture that shows that texture on screen. DisableDynamicResolution tears all of this down
 * and sends the camera's output straight to the screen again.
 */
using UnityEngine;

namespace RENVEVIK
{
    /// <summary>
    /// Dynamic resolution manager forces large resolution cameras to render to a lower resolution when the frame rate
    /// dives below a target. This configuration makes that easy.
    /// </summary>
    [RequireComponent(typeof(Camera))]
    public class DynamicResolutionManager : MonoBehaviour
    {
        /// <summary>
        /// Measurement window in seconds; the frame count divided by it gives frames per second.
        /// </summary>
        private const float fpsCalculatePeriod = 1;
        private int fpsAccumulator = 0;
        private float lastFPSCalculateTime;
        private RenderTexture usingRenderTexture = null;

        private const string SYSTEM_CAMERA_OBJECT_NAME = "DYNAMIC_RESOLUTION_SYSTEM_CAMERA";
        private const string SYSTEM_GUI_OBJECT_NAME = "DYNAMIC_RESOLUTION_SYSTEM_GUI";
        private const int SYSTEM_GUI_TEXTURE_LAYER = 16;
        private GameObject systemCameraObject = null;
        private GameObject systemGUIObject = null;
        private GUITexture systemGUITexture = null;


        public float targetFPS = 60;
        /// <summary>
        /// Below zero means there has been no measurement since Start or since disabling. In that
        /// state LateUpdate builds nothing, and the first measurement only sets a ratio of 1.
        /// </summary>
        public float currentFPS = -10;
        private bool isDirty = true;
        private float currentActiveDownsampling = 1;
        private bool isEnabled = true;

        void Start()
        {
            currentFPS = -1;
            isDirty = true;
        }

        void Update()
        {
            if (!isEnabled)
            {
                return;
            }
            UpdateFPS();
        }

        public void DisableDynamicResolution()
        {
            isEnabled = false;
            // isDirty is cleared here, so after EnableDynamicResolution the texture is rebuilt
            // only once a later measurement changes activeDownsampling.
            isDirty = false;
            currentFPS = -1;
            Destroy(systemCameraObject);
            Destroy(systemGUIObject);
            Camera sourceCamera = GetComponent<Camera>();
            if (sourceCamera == null)
            {
                return;
            }
            if (usingRenderTexture != null)
            {
                RenderTexture.ReleaseTemporary(usingRenderTexture);
                usingRenderTexture = null;
            }
            sourceCamera.targetTexture = null;
            // ResetAspect makes the camera follow the screen's aspect again rather than the
            // texture's.
            sourceCamera.ResetAspect();
        }

        public void EnableDynamicResolution()
        {
            isEnabled = true;
        }
        void LateUpdate()
        {
            // Runs in LateUpdate, so the texture and camera change after this frame's Update calls
            // and before rendering.
            if (isEnabled && isDirty && currentFPS >= 0)
            {
                PrepareRenderTexture();
                SetCameraEnvironment();
                isDirty = false;
            }
        }


        void UpdateFPS()
        {
            fpsAccumulator++;
            float time = Time.realtimeSinceStartup;
            // The window is measured on realtimeSinceStartup, so Time.timeScale doesn't stretch
            // it.
            if (time - lastFPSCalculateTime > fpsCalculatePeriod)
            {
                float currentFPSResult = fpsAccumulator / fpsCalculatePeriod;
                lastFPSCalculateTime = time;
                fpsAccumulator = 0;
                // The ratio is measured over target, clamped to 0.5–1. With a target of 60, a
                // measurement of 45 gives 0.75, and 20 gives 0.33, which is clamped to 0.5. At or
                // above target, or on the first measurement, the ratio is 1.
                if (currentFPSResult < targetFPS && currentFPS >= 0)
                {
                    float ratio = currentFPSResult / targetFPS;
                    ratio = Mathf.Clamp(ratio, 0.5f, 1);
                    activeDownsampling = ratio;
                }
                else
                {
                    activeDownsampling = 1;
                }
                currentFPS = currentFPSResult;
            }
        }


        void PrepareRenderTexture()
        {
            // For example, 1920x1080 at 0.75 gives 1440x810.
            int width = Mathf.RoundToInt(Screen.width * activeDownsampling);
            int height = Mathf.RoundToInt(Screen.height * activeDownsampling);

            if (width <= 0 || height <= 0)
            {
                return;
            }
            // A created texture of the right size is kept, so a dirty flag without a size change
            // doesn't reallocate.
            if (usingRenderTexture != null && usingRenderTexture.width == width && usingRenderTexture.height == height && usingRenderTexture.IsCreated())
            {
                return;
            }

            Camera sourceCamera = GetComponent<Camera>();
            if (usingRenderTexture != null)
            {
                RenderTexture.ReleaseTemporary(usingRenderTexture);
                usingRenderTexture = null;
            }
            // Temporary textures come from Unity's pool and go back through ReleaseTemporary, both
            // above and in DisableDynamicResolution. 24 is the depth buffer's bit count.
            usingRenderTexture = RenderTexture.GetTemporary(
                width, height, 24, RenderTextureFormat.Default
                );
            usingRenderTexture.name = "DynamicResolutionRT";
            usingRenderTexture.isPowerOfTwo = false;
            usingRenderTexture.hideFlags = HideFlags.DontSave;
            // Release drops the GPU copy so that Create below allocates it again with the settings
            // above.
            usingRenderTexture.Release();
            if (!usingRenderTexture.IsCreated())
            {
                usingRenderTexture.Create();
            }
        }

        void SetCameraEnvironment()
        {
            Camera sourceCamera = GetComponent<Camera>();
            if (sourceCamera == null)
            {
                return;
            }


            if (systemCameraObject == null)
            {
                systemCameraObject = GameObject.Find(SYSTEM_CAMERA_OBJECT_NAME);
            }

            if (systemGUIObject == null)
            {
                systemGUIObject = GameObject.Find(SYSTEM_GUI_OBJECT_NAME);
            }

            // If either object is missing, both are destroyed and recreated, so the pair is built
            // together.
            if (systemCameraObject == null || systemGUIObject == null)
            {
                Destroy(systemCameraObject);
                Destroy(systemGUIObject);
                systemCameraObject = new GameObject(SYSTEM_CAMERA_OBJECT_NAME);
                systemGUIObject = new GameObject(SYSTEM_GUI_OBJECT_NAME);

                Camera systemCamera = systemCameraObject.GetComponent<Camera>();

                if (systemCamera == null)
                {
                    systemCamera = systemCameraObject.AddComponent<Camera>();
                }

                systemCamera.CopyFrom(sourceCamera);
                // One below the source camera's depth, so it renders earlier in the frame than the
                // source camera.
                systemCamera.depth = systemCamera.depth - 1;
                systemCamera.renderingPath = RenderingPath.Forward;
                // Placed far from the scene with a 1-unit far plane and a culling mask of only
                // layer 16, so it sees no scene geometry. It only clears to the skybox and draws
                // the GUITexture through its GUILayer.
                systemCamera.transform.position = new Vector3(0, 0, 10000);
                systemCamera.transform.rotation = Quaternion.Euler(0, 0, 0);
                systemCamera.targetTexture = null;
                systemCamera.clearFlags = CameraClearFlags.Skybox;
                systemCamera.depthTextureMode = DepthTextureMode.None;
                systemCamera.farClipPlane = 1;
                systemCamera.useOcclusionCulling = false;
                systemCamera.cullingMask = (1 << SYSTEM_GUI_TEXTURE_LAYER);
                systemCamera.allowMSAA = false;
                systemCamera.allowHDR = false;
                systemCamera.backgroundColor = Color.white;

                if (systemCameraObject.GetComponent<GUILayer>() == null)
                {
                    systemCameraObject.AddComponent<GUILayer>();
                }

                systemGUIObject.layer = SYSTEM_GUI_TEXTURE_LAYER;
                systemGUIObject.transform.SetParent(systemCamera.transform);
                // A GUITexture reads its transform x and y as viewport coordinates, so 0.5, 0.5 is
                // the screen centre.
                systemGUIObject.transform.position = new Vector2(0.5f, 0.5f);
            }

            systemGUITexture = systemGUIObject.GetComponent<GUITexture>();
            if (systemGUITexture == null)
            {
                systemGUITexture = systemGUIObject.AddComponent<GUITexture>();
                systemGUITexture.pixelInset = new Rect(0, 0, 0, 0);
                systemGUITexture.border = new RectOffset(0, 0, 0, 0);
                systemGUITexture.color = new Color(0.5f, 0.5f, 0.5f, 1);
            }

            // The source camera is redirected only once a created texture exists, so it is not
            // pointed at a missing target.
            if (usingRenderTexture != null && systemGUITexture != null && usingRenderTexture.IsCreated())
            {
                if (sourceCamera.targetTexture != usingRenderTexture)
                {
                    sourceCamera.targetTexture = usingRenderTexture;
                }

                if (systemGUITexture.texture != usingRenderTexture)
                {
                    systemGUITexture.texture = usingRenderTexture;
                }
            }
        }


        /// <summary>
        /// Drawn every frame, even while disabled: a status label plus buttons that switch the
        /// feature off and on.
        /// </summary>
        void OnGUI()
        {

            GUI.color = Color.black;
            GUI.Label(new Rect(0, 0, 300, 100), "FPS:" + currentFPS + "\n" + "ActiveDownsampling Ratio:" + activeDownsampling);

            GUI.color = Color.white;
            if (GUI.Button(new Rect(0, 100, 200, 100), "DisableDynamicResolution"))
            {
                DisableDynamicResolution();
            }
            if (GUI.Button(new Rect(0, 200, 200, 100), "EnableDynamicResolution"))
            {
                EnableDynamicResolution();
            }

        }

        /// <summary>
        /// The setter marks the state dirty only on a real change, so LateUpdate rebuilds only when
        /// the ratio moves.
        /// </summary>
        public float activeDownsampling
        {
            set
            {
                if (currentActiveDownsampling != value)
                {
                    currentActiveDownsampling = value;
                    isDirty = true;
                }
            }
            get
            {
                return currentActiveDownsampling;
            }
        }
    }

}
