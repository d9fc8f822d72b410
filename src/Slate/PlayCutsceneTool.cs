/*
 * Holds a cutscene reference, a name, a finish event and a play speed for other code to use. Start
 * is empty, so nothing plays by itself; Create makes a holder object that carries this component.
 */
using UnityEngine;
using UnityEngine.Events;

namespace Slate
{
    ///<summary>A MonoBehaviour tool for playing a cutscene from code</summary>
    [AddComponentMenu("SLATE/Play Cutscene Tool")]
    public class PlayCutsceneTool : MonoBehaviour
    {

        public Cutscene cutscene;
        public string cutsceneName;
        public UnityEvent onFinish;
        public float playSpeed = 1;

        void Start() {

        }

        public static GameObject Create() {
            var holder = new GameObject("Cutscene Tool");
            holder.AddComponent<PlayCutsceneTool>();
            return holder;
        }
    }
}
