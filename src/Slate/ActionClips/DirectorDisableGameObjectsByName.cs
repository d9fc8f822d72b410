#if UNITY_EDITOR
using UnityEditor;
#endif
using UnityEngine;
using System.Collections.Generic;

namespace Slate.ActionClips
{

    [Name("Disable Game Objects By Name")]
    [Category("Control")]
    [Description("All gameobjects in the list will be disabled if not already")]
    public class DirectorDisableGameObjectsByName : DirectorActionClip
    {
        public List<string> targetObjectNames = new List<string>();
        private Dictionary<GameObject, bool> states;


        public override string info { get { return string.Format("Disable\n({0}) GameObjects By Name", targetObjectNames.Count); } }

        protected override void OnEnter()
        {
            states = new Dictionary<GameObject, bool>();
            foreach(string name in targetObjectNames)
            {
                GameObject targetObj = SceneUtility.FindEnvironmentObject(name);
                if (targetObj != null)
                {
                    // A name listed twice keeps the state from before the first change.
                    if (!states.ContainsKey(targetObj))
                        states[targetObj] = targetObj.activeSelf;
                    targetObj.SetActive(false);
                }
            }
        }

        protected override void OnReverse()
        {
            foreach(System.Collections.Generic.KeyValuePair<GameObject, bool> pair in states)
            {
                if(pair.Key != null)
                {
                    pair.Key.SetActive(pair.Value);
                }
            }
        }

    }
}
