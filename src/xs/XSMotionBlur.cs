/*
 * Camera image effect that blurs listed skinned meshes by their motion. Before each render it
 * keeps last frame's view-projection and draws each mesh into depthRT, which is shared as a global
 * texture. It also builds one matrix per mesh from current to previous clip space. Update
 * publishes those matrices, the mesh count and the scale. OnRenderImage blits through the blur
 * material. Start creates the materials, lists and texture that OnPreRender uses.
 */
using UnityEngine;
using System.Collections.Generic;

namespace xs{
	[RequireComponent(typeof (Camera))]
	public class XSMotionBlur : MonoBehaviour {
		public List<SkinnedMeshRenderer> renderers;
		public bool debug = false;
		Matrix4x4 pvp;
		Matrix4x4 vp;
		Matrix4x4 ivp;
		Camera camera;
		Material blurMaterial;
		Material depthMaterial;
		RenderTexture depthRT;
		static Color ZERO = new Color(0,0,0,0);
		List<Matrix4x4> o2ws;
		/// <summary>
		/// Indexed like renderers: o2ws holds last frame's root-bone localToWorld, and s2ss holds
		/// the current-to-previous clip-space matrix.
		/// </summary>
		List<Matrix4x4> s2ss;
		public float MotionScale = 3f;
		/// <summary>
		/// A renderer whose rootBone is not in bones is never cached and uses index 0.
		/// </summary>
		Dictionary<SkinnedMeshRenderer, int> rootIndices;

		void Start(){
			camera = GetComponent<Camera>();
			rootIndices = new Dictionary<SkinnedMeshRenderer,int>();
			o2ws = new List<Matrix4x4>();
			s2ss = new List<Matrix4x4>();
			if(renderers != null){
				foreach(SkinnedMeshRenderer smr in renderers){
					o2ws.Add(smr != null ? smr.rootBone.localToWorldMatrix : Matrix4x4.identity);
					s2ss.Add(Matrix4x4.identity);
				}
			}
			depthMaterial = new Material(Shader.Find("Hidden/RENVEVIK/MotionBlurDepth"));
			blurMaterial = new Material(Shader.Find("Hidden/RENVEVIK/MotionBlur"));
			depthRT = new RenderTexture(Screen.width, Screen.height, 16, RenderTextureFormat.ARGB32);
			Shader.SetGlobalTexture("_MB_DEPTH_TEXTURE", depthRT);
		}

		void OnGUI(){
			if(!debug)
				return;
			GUI.DrawTexture(new Rect(0, 0, 100, 100), depthRT);
		}
		void OnEnable(){
			camera = GetComponent<Camera>();
			Shader.SetGlobalTexture("_MB_DEPTH_TEXTURE", depthRT);
			// first=true makes pvp equal vp, so no camera motion shows on the first frame.
			UpdateMatrices(true);
		}

		void OnPreRender()
		{
			if(renderers == null || renderers.Count == 0)
				return;
			UpdateMatrices(false);
			UpdateMatrixList();
			GL.PushMatrix();
			GL.LoadProjectionMatrix(camera.projectionMatrix);
			Graphics.SetRenderTarget(depthRT);
			GL.Clear(true, true, Color.white);
			for(int i=0;i<renderers.Count;i++){
				if(renderers[i] == null)
					continue;
				SkinnedMeshRenderer smr = renderers[i];
				// Encodes the list position as a fraction; for example, 4 renderers get 0, 0.25,
				// 0.5 and 0.75.
				depthMaterial.SetFloat("_MB_MESH_INDEX", i*1.0f/renderers.Count);
				depthMaterial.SetPass(0);
				int rootIndex = 0;
				if(!rootIndices.TryGetValue(smr, out rootIndex))
				{
					for(int index=0;index<smr.bones.Length;index++)
					{
						if(smr.bones[index]==smr.rootBone)
						{
							rootIndex = index;
							rootIndices.Add(smr, rootIndex);
							break;
						}
					}
				}
				// Places the bind-pose mesh rigidly by the root bone; the skinned deformation is
				// not drawn.
				Graphics.DrawMeshNow(smr.sharedMesh, smr.rootBone.localToWorldMatrix*smr.sharedMesh.bindposes[rootIndex]);
			}
			Graphics.SetRenderTarget(null);
			GL.PopMatrix();
		}

		void OnDisable(){
		}
		void Update(){
			Shader.SetGlobalFloat("_MB_MOTION_SCALE", MotionScale);
			Shader.SetGlobalFloat("_MB_MESH_COUNT", renderers.Count*1.0f);
			if(s2ss.Count>0)
				Shader.SetGlobalMatrixArray("_MB_S2S_MATRIX_ARRAY", s2ss);
		}
		void OnRenderImage(RenderTexture source, RenderTexture destination)
		{
			if(renderers == null || renderers.Count == 0){
				Graphics.Blit(source, destination);
				return;
			}
			Graphics.Blit(source, destination, blurMaterial, 0);
			depthRT.DiscardContents();
		}

		void OnDestroy(){
			if(depthRT){
				Destroy(depthRT);
				depthRT = null;
			}
			if(depthMaterial)
				Destroy(depthMaterial);
			if(blurMaterial)
				Destroy(blurMaterial);
		}
		void UpdateMatrixList(){
			if(renderers == null || renderers.Count == 0){
				o2ws.Clear();
				s2ss.Clear();
				return;
			}
			for(int i=0;i<renderers.Count;i++){
				if(renderers[i] == null)
					continue;
				// Without a stored entry, the current matrix is used, giving zero object motion.
				Matrix4x4 lastMatrix = i<o2ws.Count?o2ws[i]:renderers[i].rootBone.localToWorldMatrix;
				if(i<o2ws.Count)
					o2ws[i] = renderers[i].rootBone.localToWorldMatrix;
				else
					o2ws.Add(renderers[i].rootBone.localToWorldMatrix);
				// Read right to left: ivp takes clip space to world, worldToLocal to the root's
				// current local space, lastMatrix to last frame's world and pvp to last frame's
				// clip space.
				if(i<s2ss.Count)
					s2ss[i] = pvp * lastMatrix * renderers[i].rootBone.worldToLocalMatrix * ivp;
				else
					s2ss.Add(pvp * lastMatrix * renderers[i].rootBone.worldToLocalMatrix * ivp);
			}
		}

		void UpdateMatrices(bool first){
			if(!first)
				pvp = vp;
			Matrix4x4 viewMatrix = camera.worldToCameraMatrix;
			Matrix4x4 projMatrix = GL.GetGPUProjectionMatrix(camera.projectionMatrix, false);
			vp = projMatrix * viewMatrix;
			ivp = vp.inverse;
			if(first)
				pvp = vp;
		}

		public void AddRender(SkinnedMeshRenderer skinMeshRender, float strength)
		{
			if (renderers == null)
				renderers = new List<SkinnedMeshRenderer>();

			renderers.Add(skinMeshRender);
			// Each call overwrites MotionScale, so the last strength applies to every renderer.
			MotionScale = strength;
		}
	}
}
