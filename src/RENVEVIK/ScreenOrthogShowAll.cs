/*
 * At start-up, shrinks an orthographic camera's size when the screen is wider than the design
 * aspect.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using Object = UnityEngine.Object;

namespace RENVEVIK
{
    [RequireComponent(typeof(Camera))]
    public class ScreenOrthogShowAll : MonoBehaviour
    {
        public float ResolutionWidth = 1920;
        public float ResolutionHeight = 1080;

        // Use this for initialization
        void Start()
        {
            float designAspect = (ResolutionWidth / ResolutionHeight);
            float screenAspect = (float) Screen.width/(float) Screen.height;

            // A narrower or equal screen is left alone. For a 2400x1080 screen against 1920x1080,
            // 2.222 - 1.778 takes 0.444 off the size.
            if (screenAspect > designAspect)
            {
                Camera c = gameObject.GetComponent<Camera>();
                c.orthographicSize = c.orthographicSize - (screenAspect - designAspect);
            }
        }
    }
}
