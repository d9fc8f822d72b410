using System.Collections.Generic;
using UnityEngine;
using Slate;

namespace Slate.ActionClips {

    [Description("Set the ParticleSystems play state (visibility) for a period of time or permantentely if length is zero.")]
    [Category("ParticleSystems")]
    public class SetParticleSystemsPlayState : ActorActionClip {
        [SerializeField, HideInInspector]
        private float _length;
        public override float length { get { return _length; } set { _length = value; } }


        public ActorPlayState playState;
        public override string info { get { return string.Format("{0} Particle", playState); } }

        private bool lastState;
        private bool currentState;
        private bool temporary;
        /// <summary>
        /// Systems found on enter. Exit and both reverse callbacks act on this same list.
        /// </summary>
        List<ParticleSystem> particles;

        protected override void OnEnter() {
            // The list is reallocated only when null or empty; otherwise it is cleared and reused.
            if(particles == null || particles.Count <= 0)
            {
                particles = new List<ParticleSystem>();
            }
            particles.Clear();
            // Inactive child systems are not returned by the default GetComponentsInChildren, so
            // they are left alone.
            ParticleSystem[] _particles = actor.GetComponentsInChildren<ParticleSystem>();
            foreach (ParticleSystem particle in _particles)
            {
                particles.Add(particle);
                // lastState and currentState are single fields overwritten for each system. After
                // the loop they hold the last system's values, and exit and reverse apply those to
                // every system.
                lastState = particle.isPlaying;
                if (playState == ActorPlayState.Toggle)
                {
                    if (lastState)
                    {
                        particle.Stop();
                    }
                    else
                    {
                        particle.Play();
                    }
                }
                else
                {
                    if (playState == ActorPlayState.Play)
                    {
                        particle.Play();
                    }
                    else
                    {
                        particle.Stop();
                    }
                }
                currentState = particle.isPlaying;

            }
            // Zero length keeps the play state: exit and both reverse callbacks then do nothing.
            temporary = length > 0;
        }

        protected override void OnExit() {
            if ( temporary ) {
                foreach (ParticleSystem _particle in particles)
                {
                    // Exit inverts currentState: if the systems ended up playing, they are
                    // stopped.
                    if (currentState)
                    {
                        _particle.Stop();
                    }
                    else
                    {
                        _particle.Play();
                    }
                }
            }
        }

        protected override void OnReverseEnter() {
            if ( temporary ) {
                foreach (ParticleSystem particle in particles)
                {
                    if (currentState)
                    {
                        particle.Play();
                    }
                    else
                    {
                        particle.Stop();
                    }
                }
            }
        }

        protected override void OnReverse() {
            // Reverse acts only for timed clips. A zero-length clip leaves the systems as entered.
            if (temporary)
            {
                foreach (ParticleSystem particle in particles)
                {
                    if (lastState)
                    {
                        particle.Stop();
                    }
                    else
                    {
                        particle.Play();
                    }
                }
            }
        }
    }
}
