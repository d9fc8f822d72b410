/*
 * A shadow component that registers a FakeShadowFadeUnit and pushes fadeBaseHeight and
 * fadeTotalHeight into it whenever the effect is reset.
 */
using UnityEngine;
using SLua;

namespace RENVEVIK
{
	[CustomLuaClass]
	public class FakeShadowFadeBehaviour : FakeShadowsBehaviour
	{
		public float fadeBaseHeight;
		public float fadeTotalHeight = 2f;

		/// <summary>
		/// Runs after the base light, ground and alpha values have been set. The cast relies on
		/// OnEnable having stored a FakeShadowFadeUnit in renderUnit.
		/// </summary>
		protected override void _setExtParams()
		{
			base._setExtParams();
			var unit = (FakeShadowFadeUnit)renderUnit;
			unit.SetFadeBaseHeight(fadeBaseHeight);
			unit.SetFadeTotalHeight(fadeTotalHeight);
		}
		private void OnEnable()
		{
			if(alpha<0 || alpha >0.95)
				alpha = 0.35f;

			var go = this.gameObject;
			if(groundHeight==-1)
				groundHeight= go.transform.position.y;
					
			// Creating a new unit on every enable pairs with OnDisable, which disposes the
			// previous unit's material.
			var unit = new FakeShadowFadeUnit();
			renderUnit = unit;
			
			FakeShadows.AddFakeShadows(go,renderUnit);
			ResetShadowEffect();			
		}
	}

}
