// Stand-in of the Unity engine for this project: cameras with their settings, matrices, conversions and command buffers; Render only records.
// Each frame the enabled cameras send the engine's render messages to the game's scripts; nothing is drawn.
using System.Collections.Generic;
using System.Linq;
using UnityEngine.Rendering;

namespace UnityEngine
{
	public sealed class Camera : Behaviour
	{
		Matrix4x4? view, projection;
		float? fixedAspect;
		readonly Dictionary<CameraEvent, List<CommandBuffer>> buffers = new Dictionary<CameraEvent, List<CommandBuffer>>();

		public float fieldOfView { get; set; } = 60f;
		public bool orthographic { get; set; }
		public float orthographicSize { get; set; } = 5f;
		public float nearClipPlane { get; set; } = 0.3f;
		public float farClipPlane { get; set; } = 1000f;
		public float depth { get; set; }
		public int cullingMask { get; set; } = -1;
		public int eventMask { get; set; } = -1;
		public CameraClearFlags clearFlags { get; set; } = CameraClearFlags.Skybox;
		public Color backgroundColor { get; set; } = new Color(0.19f, 0.3f, 0.47f, 0f);
		public RenderTexture targetTexture { get; set; }
		public DepthTextureMode depthTextureMode { get; set; }
		public RenderingPath renderingPath { get; set; } = RenderingPath.UsePlayerSettings;
		public bool useOcclusionCulling { get; set; } = true;
		public bool allowHDR { get; set; } = true;
		public bool allowMSAA { get; set; } = true;

		// The first enabled camera tagged "MainCamera".
		public static Camera main
		{
			get
			{
				foreach (var c in FindObjectsOfType<Camera>())
					if (c.isActiveAndEnabled && c.CompareTag("MainCamera")) return c;
				return null;
			}
		}

		// The target's size in pixels: the target texture, else the screen.
		float pixelWidth { get { return targetTexture != null ? targetTexture.width : Screen.width; } }
		float pixelHeight { get { return targetTexture != null ? targetTexture.height : Screen.height; } }

		public float aspect { get { return fixedAspect ?? pixelWidth / pixelHeight; } set { fixedAspect = value; } }
		public void ResetAspect() { fixedAspect = null; }

		// The transform's inverse without scale, looking down -z.
		public Matrix4x4 worldToCameraMatrix
		{
			get
			{
				if (view.HasValue) return view.Value;
				var m = Matrix4x4.TRS(transform.position, transform.rotation, Vector3.one).inverse;
				m.m20 = -m.m20; m.m21 = -m.m21; m.m22 = -m.m22; m.m23 = -m.m23;
				return m;
			}
			set { view = value; }
		}
		public void ResetWorldToCameraMatrix() { view = null; }

		public Matrix4x4 projectionMatrix
		{
			get
			{
				if (projection.HasValue) return projection.Value;
				if (!orthographic) return Matrix4x4.Perspective(fieldOfView, aspect, nearClipPlane, farClipPlane);
				float h = orthographicSize, w = h * aspect;
				return Matrix4x4.Ortho(-w, w, -h, h, nearClipPlane, farClipPlane);
			}
			set { projection = value; }
		}
		public void ResetProjectionMatrix() { projection = null; }

		// This camera's projection with its near plane replaced by the given camera-space plane.
		public Matrix4x4 CalculateObliqueMatrix(Vector4 clipPlane)
		{
			var p = projectionMatrix;
			var q = p.inverse * new Vector4(clipPlane.x >= 0f ? 1f : -1f, clipPlane.y >= 0f ? 1f : -1f, 1f, 1f);
			var c = clipPlane * (2f / Vector4.Dot(clipPlane, q));
			p.m20 = c.x - p.m30; p.m21 = c.y - p.m31; p.m22 = c.z - p.m32; p.m23 = c.w - p.m33;
			return p;
		}

		// x and y in pixels from the bottom left, z the distance in front of the camera.
		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			var v = worldToCameraMatrix * new Vector4(position.x, position.y, position.z, 1f);
			var c = projectionMatrix * v;
			return new Vector3((c.x / c.w + 1f) * 0.5f * pixelWidth, (c.y / c.w + 1f) * 0.5f * pixelHeight, -v.z);
		}

		public Ray ScreenPointToRay(Vector3 position) { return ViewportPointToRay(new Vector3(position.x / pixelWidth, position.y / pixelHeight, 0f)); }

		// From the near plane through the point, along the line that keeps its viewport position.
		public Ray ViewportPointToRay(Vector3 position)
		{
			var toView = projectionMatrix.inverse;
			var toWorld = worldToCameraMatrix.inverse;
			float x = position.x * 2f - 1f, y = position.y * 2f - 1f;
			var near = toWorld.MultiplyPoint(toView.MultiplyPoint(new Vector3(x, y, -1f)));
			var far = toWorld.MultiplyPoint(toView.MultiplyPoint(new Vector3(x, y, 1f)));
			return new Ray(near, far - near);
		}

		// The settings, matrices, transform and layer of the other camera.
		public void CopyFrom(Camera other)
		{
			fieldOfView = other.fieldOfView; orthographic = other.orthographic; orthographicSize = other.orthographicSize;
			nearClipPlane = other.nearClipPlane; farClipPlane = other.farClipPlane; depth = other.depth;
			cullingMask = other.cullingMask; eventMask = other.eventMask; clearFlags = other.clearFlags; backgroundColor = other.backgroundColor;
			targetTexture = other.targetTexture; depthTextureMode = other.depthTextureMode; renderingPath = other.renderingPath;
			useOcclusionCulling = other.useOcclusionCulling; allowHDR = other.allowHDR; allowMSAA = other.allowMSAA;
			view = other.view; projection = other.projection; fixedAspect = other.fixedAspect;
			transform.SetPositionAndRotation(other.transform.position, other.transform.rotation);
			gameObject.layer = other.gameObject.layer;
		}

		public void AddCommandBuffer(CameraEvent evt, CommandBuffer buffer)
		{
			List<CommandBuffer> list;
			if (!buffers.TryGetValue(evt, out list)) buffers[evt] = list = new List<CommandBuffer>();
			list.Add(buffer);
		}
		public void RemoveCommandBuffer(CameraEvent evt, CommandBuffer buffer)
		{
			List<CommandBuffer> list;
			if (buffers.TryGetValue(evt, out list)) list.RemoveAll(b => b == buffer);
		}
		public CommandBuffer[] GetCommandBuffers(CameraEvent evt)
		{
			List<CommandBuffer> list;
			return buffers.TryGetValue(evt, out list) ? list.ToArray() : new CommandBuffer[0];
		}

		// Nothing is drawn: the call is recorded with the target and the culling state of the moment.
		public void Render() { Graphics.Record("Camera.Render", this, targetTexture, GL.invertCulling); }

		// The renderers that were in some camera's view last frame.
		static readonly HashSet<Renderer> seen = new HashSet<Renderer>();
		static Camera() { EngineHost.OnReset += () => seen.Clear(); }

		// The frame's rendering by depth order: OnPreRender to the camera's scripts, OnBecameVisible and OnWillRenderObject to
		// the renderers in its view, OnRenderImage to its image effects; then OnBecameInvisible to those that left every view.
		internal static void RenderAll()
		{
			var cameras = new List<Camera>();
			var renderers = new List<Renderer>();
			foreach (var go in EngineHost.AllGameObjects(false))
				foreach (var c in go.comps)
					if (c is Camera cam && cam.enabled) cameras.Add(cam);
					else if (c is Renderer r && r.enabled) renderers.Add(r);
			var visible = new HashSet<Renderer>();
			foreach (var cam in cameras.OrderBy(c => c.depth))
			{
				if (!cam.isActiveAndEnabled) continue;
				Send(cam.gameObject, "OnPreRender");
				var planes = GeometryUtility.CalculateFrustumPlanes(cam);
				foreach (var r in renderers)
				{
					if (r.destroyed || (cam.cullingMask & 1 << r.gameObject.layer) == 0 || !GeometryUtility.TestPlanesAABB(planes, r.bounds)) continue;
					if (visible.Add(r) && seen.Add(r)) Send(r.gameObject, "OnBecameVisible");
					Send(r.gameObject, "OnWillRenderObject");
				}
				var source = RenderTexture.GetTemporary((int)cam.pixelWidth, (int)cam.pixelHeight, 24, RenderTextureFormat.Default);
				Send(cam.gameObject, "OnRenderImage", source, cam.targetTexture);
				RenderTexture.ReleaseTemporary(source);
			}
			foreach (var r in seen.ToArray())
				if (!visible.Contains(r) && seen.Remove(r) && !r.destroyed) Send(r.gameObject, "OnBecameInvisible");
		}

		static void Send(GameObject go, string message, params object[] args)
		{
			foreach (var c in go.comps.ToArray())
				if (c is MonoBehaviour b && b.awoken && !b.destroyed && b.isActiveAndEnabled) Messages.Send(b, message, args);
		}
	}
}
