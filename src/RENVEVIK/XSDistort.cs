/*
 * Drives the duration of each WeaponTrail from the animation currently playing. In Start it maps
 * the hashes of the clip names to the matching entries in segments. Each Update then looks up the
 * current state of layer 0, wraps its time into a single loop of the clip, and applies the
 * duration of the last segment entry already reached to every trail. Enabling or disabling this
 * component enables or disables every trail.
 */
using System.Collections.Generic;
using UnityEngine;

namespace RENVEVIK
{
    public class XSDistort : MonoBehaviour
    {
        public WeaponTrail[] tails;
        public Animator animator;
        public Segment[] segments;

        /// <summary>
        /// Keyed by Animator.StringToHash of the clip name and looked up by the state's
        /// shortNameHash, so a state matches only when it has the same name as its clip.
        /// </summary>
        private Dictionary<int, Segment> animationNameMap
        {
            get; set;
        }

        void Start()
        {
            animationNameMap = new Dictionary<int, Segment>();
            if (animator == null)
            {
                animator = GetComponentInChildren<Animator>();
            }
            // Needs an Animator with a runtime controller on this object or a child.
            AnimationClip[] animationClips = animator.runtimeAnimatorController.animationClips;
            foreach (AnimationClip ac in animationClips)
            {
                if (ac == null) continue;

                bool found = false;
                int i = 0;
                // The scan stops at the first segment whose animation is null, so segments after
                // it are never matched.
                for (; segments != null && i < segments.Length; ++i)
                {
                    if (segments[i].animation == null) break;
                    if (segments[i].animation.name == ac.name)
                    {
                        found = true;
                        break;
                    }
                }

                if (!found) continue;

                animationNameMap[Animator.StringToHash(ac.name)] = segments[i];
            }
        }

        void OnGUI()
        {
        }

        void OnEnable()
        {
            for (int i = 0; i < tails.Length; ++i)
            {
                tails[i].enabled = true;
            }
        }

        void OnDisable()
        {
            for (int i = 0; i < tails.Length; ++i)
            {
                tails[i].enabled = false;
            }
        }

        void Update()
        {
            if (animator == null || segments == null || segments.Length == 0 || tails == null || tails.Length == 0)
                return;


            var state = animator.GetCurrentAnimatorStateInfo(0);


            Segment segment;
            // States with no matching segment set every trail's duration to 0.
            if (!animationNameMap.TryGetValue(state.shortNameHash, out segment))
            {
                for (int i = 0; i < tails.Length; ++i)
                {
                    tails[i].duration = 0.0f;
                }
                return;
            }

            // Wraps looping playback into one cycle. For example, normalizedTime 2.5 on a 1.2s
            // clip gives 3.0 % 1.2 = 0.6.
            float animationTime = (state.normalizedTime * segment.animation.length) % segment.animation.length;

            // Scanning from the end picks the last entry whose start x has been reached, assuming
            // x ascends. For example, with entries (0, 0.1) and (0.5, 0.3), time 0.6 sets 0.3. If
            // no x has been reached, the durations stay as they were.
            for (int i = segment.durations.Length - 1; i >= 0; --i)
            {
                if (animationTime >= segment.durations[i].x)
                {
                    for (int j = 0; j < tails.Length; ++j)
                    {
                        tails[j].duration = segment.durations[i].y;
                    }
                    break;
                }
            }
        }
    }
}
