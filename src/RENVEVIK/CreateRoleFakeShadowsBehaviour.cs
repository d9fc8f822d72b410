/*
 * When enabled, clamps alpha, uses the object's own y as the ground height when it is unset (-1),
 * and registers a CreateRoleFakeShadowsUnit with FakeShadows.
 */
using UnityEngine;
using SLua;

namespace RENVEVIK
{
	[CustomLuaClass]
	public class CreateRoleFakeShadowsBehaviour : FakeShadowsBehaviour
	{
		private void OnEnable()
		{
			if(alpha<0 || alpha >0.95)
				alpha = 0.35f;

			var go = this.gameObject;
			if(groundHeight==-1)
				groundHeight= go.transform.position.y;
					
			var unit = new CreateRoleFakeShadowsUnit();
			renderUnit = unit;
			
			FakeShadows.AddFakeShadows(go,renderUnit);
			ResetShadowEffect();			
		}
	}

}
