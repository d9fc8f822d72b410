/*
 * Plays its assigned cutscene once in Start and raises onFinish when playback completes; Create
 * builds a new GameObject that carries one of these components.
 */
using UnityEngine;
using UnityEngine.Events;

namespace Slate
{
    ///<summary>A MonoBehaviour tool for playing a cutscene on Start</summary>
    [AddComponentMenu("SLATE/Play Cutscene On Start")]
    public class PlayCutsceneOnStart : MonoBehaviour
    {

        public Cutscene cutscene;
        public UnityEvent onFinish;

        void Start() {

            if ( cutscene == null ) {
                Debug.LogError("Cutscene is not provided", gameObject);
                return;
            }

            // The lambda passed to Play fires onFinish; if no cutscene is set, only an error is
            // logged and onFinish never fires.
            cutscene.Play(()=> { onFinish.Invoke(); });
        }

        public static GameObject Create() {
            var holder = new GameObject("Cutscene Starter");
            holder.AddComponent<PlayCutsceneOnStart>();
            return holder;
        }
    }
}
