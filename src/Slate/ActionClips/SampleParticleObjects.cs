/*
 * Plays every ParticleSystem under particlesObject while the clip is active and stops them when
 * the clip is left in either direction. Play gathers the systems and their emission modules into
 * particlesInfo and grows duration and startLifetimeMultiplier, which length and blendOut read for
 * one-shot clips. Outside play mode, OnUpdate scrubs the systems with Simulate. Stop turns
 * emission off through the stored modules. particlesInfo is null until the first Play, so Play has
 * to run before OnUpdate or Stop.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Slate.ActionClips {

    [Category("Control")]
    public class SampleParticleObjects : DirectorActionClip {

        [Required]
        public GameObject particlesObject;
        private Dictionary<ParticleSystem, ParticleSystem.EmissionModule> particlesInfo;
        private float duration { get; set; }
        /// <summary>
        /// Grows to the longest startLifetimeMultiplier seen and never shrinks between plays.
        /// </summary>
        private float startLifetimeMultiplier { get; set; }
        private float startLifetime { get { return ( particlesObject != null ) ? startLifetimeMultiplier : 0; } }


        [SerializeField, HideInInspector]
        private float _length = 1;
        public bool loop = true;

        public override string info { get { return string.Format("Particles ({0})\n{1}", particlesObject && loop ? "Looping" : "OneShot", particlesObject ? particlesObject.name : "NONE"); } }
        public override bool isValid { get { return particlesObject != null; } }
        /// <summary>
        /// Looping clips, and clips with no object, use the stored _length. A one-shot clip spans
        /// the longest main duration plus the longest start lifetime multiplier gathered by Play,
        /// e.g. 2 and 1.5 give 3.5.
        /// </summary>
        public override float length { get { return ( particlesObject == null || loop ) ? _length : duration + startLifetime; } set { _length = value; } }
        /// <summary>
        /// A one-shot clip blends out over startLifetime, the tail after emission ends. Other clips
        /// use a fixed 0.1.
        /// </summary>
        public override float blendOut { get { return ( isValid && !loop ) ? startLifetime : ( 0.1f ); } }

        protected override void OnEnter() { Play(); }
        protected override void OnReverseEnter() { Play(); }
        protected override void OnExit() { Stop(); }
        protected override void OnReverse() { Stop(); }

        private void Play() {
            if ( particlesInfo == null ) {
                particlesInfo = new Dictionary<ParticleSystem, ParticleSystem.EmissionModule>();
            }
            particlesInfo.Clear();
            var ps = particlesObject.GetComponentsInChildren<ParticleSystem>();
            foreach ( var p in ps ) {
                // A system that is not already playing gets a fixed seed, so repeated Simulate
                // calls give the same particles on each scrub.
                if ( !p.isPlaying ) {
                    p.useAutoRandomSeed = false;
                }
                // The emission module is a struct view of the system, so setting enabled on this
                // copy affects the system itself.
                var em = p.emission;
                em.enabled = true;
                particlesInfo.Add(p, em);
                // Because of >= and no reset, duration only grows, across every play of the clip.
                if ( p.main.duration >= duration ) {
                    duration = p.main.duration;
                }
                if ( p.main.startLifetimeMultiplier >= startLifetimeMultiplier ) {
                    startLifetimeMultiplier = p.main.startLifetimeMultiplier;
                }
                p.Play();
            }
        }

        protected override void OnUpdate(float time) {
            if ( !Application.isPlaying ) {
                foreach ( var p in particlesInfo ) {
                    var em = p.Value;
                    // Emission is off once time reaches length, e.g. length 3.5 and time 3.6 give
                    // false, so only existing particles remain and fade.
                    em.enabled = time < length;
                    // Simulate with its default arguments restarts the system and fast-forwards it
                    // to time, so scrubbing either way lands on the same frame.
                    p.Key.Simulate(time);
                }
            }
        }

        private void Stop() {
            foreach ( var p in particlesInfo ) {
                var em = p.Value;
                em.enabled = false;
                p.Key.Stop();
            }
        }
    }
}
