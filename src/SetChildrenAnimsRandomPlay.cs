/*
 * Desynchronises every legacy Animation under this object on Start: each state gets a random start
 * fraction drawn between the two startTime01 components, and its speed is multiplied by a random
 * factor drawn between the two multiplierSpeed components.
 */
using UnityEngine;

public class SetChildrenAnimsRandomPlay : MonoBehaviour {
	public Vector2 startTime01 = Vector2.zero;
	public Vector2 multiplierSpeed = Vector2.one;

	// Use this for initialization
	void Start () {
		Animation[] allAnimations = this.gameObject.GetComponentsInChildren<Animation>();
		foreach(Animation anim in allAnimations){
			foreach (AnimationState state  in anim) {
				state.time = state.clip.length * Mathf.Clamp01(Random.Range(startTime01.x, startTime01.y));
				state.speed = Random.Range(multiplierSpeed.x, multiplierSpeed.y) * state.speed;
			}
		}
	}
}
