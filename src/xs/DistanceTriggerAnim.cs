/*
 * Plays the Animator's "trigger" state, and the AudioSource if one is present, the first time a
 * collider on the LocalPlayer layer enters this object's trigger; onActionEvent destroys the
 * object when it receives 1.
 */
using UnityEngine;
using SLua;

namespace xs{
	public class DistanceTriggerAnim : MonoBehaviour {
		private Animator animator;
		private int playerLayer;

		/// <summary>
		/// Once set, later entries are ignored, so the trigger fires only once.
		/// </summary>
		private bool bTrigger;
		private AudioSource audioSource;

		void  Start (){
			playerLayer = LayerMask.NameToLayer("LocalPlayer");
			animator = GetComponent<Animator>();
			audioSource = GetComponent<AudioSource>();

			if (animator == null){
				Debug.LogError(string.Format("{0} Has Not Animator",transform.gameObject.name));
				return;
			}
		}

		void OnTriggerEnter(Collider other){
			if (animator == null || bTrigger){
				return;
			}
			if (other.gameObject.layer != playerLayer){
				return;
			}

			bTrigger = true;
			animator.Play ("trigger", 0);
			if(audioSource != null)
			{
				audioSource.Play();
			}
		}

		/// <summary>
		/// Event type 1 destroys this GameObject; any other value is ignored.
		/// </summary>
		void onActionEvent (int dEventType){
			if (dEventType == 1)
				Destroy(gameObject);
		}
	}

}
