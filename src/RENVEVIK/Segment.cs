using System;
using UnityEngine;

namespace RENVEVIK
{
    /// <summary>
    /// Trail durations of one animation clip for XSDistort: x is the time in the clip (s), y the trail duration from there on.
    /// </summary>
    [Serializable]
    public class Segment
    {
        public AnimationClip animation;
        public Vector2[] durations;
    }
}
