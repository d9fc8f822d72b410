/*
 * Shifts only the first state of this object's legacy Animation to startTime times its clip
 * length.
 */
using UnityEngine;
namespace RENVEVIK{
	public class SetAnimClipStartTime : MonoBehaviour {
		[Range(0f,1f)]
		public float startTime = 0;
		// Use this for initialization
		void Start () {
			Animation anim = this.gameObject.GetComponent<Animation>();
			if (anim != null) {
				foreach (AnimationState state  in anim) {
					state.time = state.clip.length * Mathf.Clamp01(startTime);
					break;
				}
			}
		}
		

		
	}
}
