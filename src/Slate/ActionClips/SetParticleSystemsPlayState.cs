/*
 * Plays, stops or toggles every ParticleSystem found under the actor when the clip is entered.
 * OnEnter rebuilds particles, lastStates and currentStates, recording each system's isPlaying
 * before and after the change. With positive length, exit inverts the after-state and reverse
 * entry reapplies it. Reverse restores the before-state only when temporary is set. The other
 * handlers index the dictionaries by the systems in particles, so they depend on OnEnter having
 * filled them.
 */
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

        private Dictionary<ParticleSystem, bool> lastStates = new Dictionary<ParticleSystem, bool>();
        private Dictionary<ParticleSystem, bool> currentStates = new Dictionary<ParticleSystem, bool>();
        private bool temporary;
        List<ParticleSystem> particles;

        protected override void OnEnter() {
            // A non-empty list is reused and emptied just below, so either way the list ends up
            // holding only this entry's systems.
            if(particles == null || particles.Count <= 0)
            {
                particles = new List<ParticleSystem>();
            }
            particles.Clear();
            lastStates.Clear();
            currentStates.Clear();
            // includeInactive is not passed, so systems on inactive objects are not found.
            ParticleSystem[] _particles = actor.GetComponentsInChildren<ParticleSystem>();
            foreach (ParticleSystem particle in _particles)
            {
                particles.Add(particle);
                // Each system keeps its own states, which exit and reverse apply back to it.
                lastStates[particle] = particle.isPlaying;
                // Toggle works per system on its live state. For example, one playing system and
                // one stopped system become stopped and playing.
                if (playState == ActorPlayState.Toggle)
                {
                    if (lastStates[particle])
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
                // isPlaying is read after the call, so currentStates holds what Play or Stop
                // actually produced.
                currentStates[particle] = particle.isPlaying;

            }
            // With zero length, exit and reverse leave the systems as this entry set them.
            temporary = length > 0;
        }

        protected override void OnExit() {
            if ( temporary ) {
                foreach (ParticleSystem _particle in particles)
                {
                    // Exit inverts each system's current state: a system that ended up playing
                    // is stopped.
                    if (currentStates[_particle])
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
                    // Reverse entry reapplies the after-state recorded on enter.
                    if (currentStates[particle])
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
            // For a temporary clip, each system gets back the play state it had before enter.
            if (temporary)
            {
                foreach (ParticleSystem particle in particles)
                {
                    if (lastStates[particle])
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
    }
}
