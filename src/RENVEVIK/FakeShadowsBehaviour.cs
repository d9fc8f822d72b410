/*
 * A component that gives its GameObject a fake shadow by creating a render unit on enable and
 * registering it with FakeShadows. It feeds the unit the shadow direction, ground height and
 * alpha, and removes it on disable. Update can make the ground height track the object, or
 * re-apply inspector values while debugging.
 */
using UnityEngine;
using SLua;

namespace RENVEVIK
{
	[CustomLuaClass]
	public class FakeShadowsBehaviour : MonoBehaviour
	{
		public bool isDebug;
		public bool isFollowHeight;
		public float heightOffset;
		public Camera camera;
		protected FakeShadowRenderUnit renderUnit;
		public Vector3 shadowDirection = new Vector3(0f,-0.5f,1f);
		/// <summary>
		/// -1 is treated as unset; OnEnable then replaces it with the object's y.
		/// </summary>
		public float groundHeight = -1f;
		public float alpha = 0.35f;

		private void Start()
		{
			ResetShadowEffect();
		}

		public void ResetShadowEffect()
		{
			// Alpha outside 0 to 0.95 is reset to 0.35 each time the effect is reset.
			if(alpha<0 || alpha >0.95)
				alpha = 0.35f;

			renderUnit.SetWorldLightDirection(shadowDirection);
			renderUnit.SetGroundHeight(groundHeight);
			renderUnit.SetAlpha(alpha);
			_setExtParams();
		}

		protected virtual void _setExtParams()
		{
		}

		public void RefreshShadow()
		{
			FakeShadows.RefreshCommandBuffer();
		}

		private void OnEnable()
		{
			if(alpha<0 || alpha >0.95)
				alpha = 0.35f;

			var go = this.gameObject;
			if(groundHeight==-1)
				groundHeight= go.transform.position.y;

			var unit = new FakeShadowRenderUnit();
			renderUnit = unit;

			FakeShadows.AddFakeShadows(go,renderUnit);
			ResetShadowEffect();
		}

		private void OnDisable()
		{
			FakeShadows.RemoveFakeShadow(this.gameObject,renderUnit);
		}

		private void Update()
		{
			// Each frame, the ground height follows the object's y plus heightOffset, overriding
			// groundHeight.
			if(isFollowHeight)
			{
				float height = this.gameObject.transform.position.y + heightOffset;
				renderUnit.SetGroundHeight(height);
			}

			// In debug mode, FakeShadows switches to this component's camera when it differs, and
			// the inspector direction and ground height are pushed every frame.
			if(isDebug)
			{
				if(camera!=FakeShadows.getCurCamera())
					FakeShadows.ChangeCamera(camera);

				renderUnit.SetWorldLightDirection(shadowDirection);
				if(!isFollowHeight)
					renderUnit.SetGroundHeight(groundHeight + heightOffset);
			}
		}
	}

}
