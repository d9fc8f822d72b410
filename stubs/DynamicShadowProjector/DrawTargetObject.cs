// Stand-in of the Dynamic Shadow Projector library for this project: the members its Lua wrapper uses, holding what is set; it draws nothing.
using UnityEngine;

namespace DynamicShadowProjector
{
	public class DrawTargetObject : MonoBehaviour
	{
		public enum TextureAlignment { None, TargetAxisX, TargetAxisY, TargetAxisZ }
		public enum UpdateFunction { OnPreCull, LateUpdate, UpdateTransform }
		[System.Serializable]
		public struct ReplaceShader { }

		public Vector3 shadowProjDiretion;
		public Vector3 shadowProjOffest;
		public Vector3 shadowOffset;
		public Transform target;
		public Transform targetDirection;
		public bool renderChildren = true;
		public LayerMask layerMask = -1;
		public TextureAlignment textureAlignment;
		public UpdateFunction updateFunction;
		public bool followTarget = true;
		public Material shadowShader;
		public ReplaceShader[] replacementShaders;

		public void SetCommandBufferDirty() {}
		public void UpdateCommandBuffer() {}
		public void UpdateMaterial(Material mat) {}
		public void UpdateTransform() {}
	}
}
