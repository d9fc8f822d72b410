/*
 * Finds a GameObject by name: first a scene-wide search with GameObject.Find, which only sees
 * active objects, then a Transform.Find lookup under the object named "Environment", which can
 * also reach inactive children. Returns null when neither search finds it.
 */
using System;
using UnityEngine;

namespace Slate
{
    public static class SceneUtility
    {
        public static GameObject FindEnvironmentObject(string name)
        {
            GameObject g = GameObject.Find(name);
            if (g == null)
            {
                GameObject environment = GameObject.Find("Environment");
                if (environment != null)
                {
                    Transform tr = environment.transform.Find(name);
                    if (tr != null)
                    {
                        g = tr.gameObject;
                    }
                }
            }

            return g;
        }
    }
}
