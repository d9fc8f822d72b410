/*
 * Sets the enabled flag of the first FakeShadowsBehaviour found under the actor when the clip is
 * entered. OnEnter records the flag before and after the change. A clip with positive length flips
 * the flag on exit and reapplies the entered state on reverse entry, while reverse always restores
 * the earlier flag. With no actor or no such component, reads return false and writes do nothing.
 */
using UnityEngine;
using Slate;

namespace Slate.ActionClips {


    [Description("Set the actor's fake shadow active state (visibility) for a period of time or permantentely if length is zero.")]
    [Category("GameObject")]
    public class SetFakeShadowActiveState : ActorActionClip {
        [SerializeField, HideInInspector]
        private float _length;
        public override float length { get { return _length; } set { _length = value; } }


        public ActiveState activeState  = ActiveState.Enable;
        public override string info { get { return string.Format("{0} Shadow", activeState); } }

        private bool lastState;
        private bool currentState;
        private bool temporary;

       

        protected override void OnEnter() {
            lastState = GetFakeShadowState();
            if ( activeState == ActiveState.Toggle ) {
                // Toggle flips the live flag as it is read now, e.g. enabled becomes disabled.
                SetFakeShadowState(!GetFakeShadowState());
            } else {
                SetFakeShadowState(activeState == ActiveState.Enable ? true : false);
            }

            currentState = GetFakeShadowState();
            // With zero length, the change stays after the clip is exited forward.
            temporary = length > 0;
        }

        protected override void OnExit() {
            if ( temporary ) {
                // Exit writes the inverse of the state set on enter, e.g. Enable leaves the
                // component disabled after exit.
                SetFakeShadowState(!currentState);
            }
        }

        protected override void OnReverseEnter() {
            if ( temporary ) {
                SetFakeShadowState(currentState);
            }
        }

        protected override void OnReverse() {
            SetFakeShadowState(lastState);
        }

        protected void SetFakeShadowState(bool state) {
            if ( actor == null ) {
                return;
            }

            var fakeshadow = actor.GetComponentInChildren<RENVEVIK.FakeShadowsBehaviour>();

            if (fakeshadow != null) {
                fakeshadow.enabled = state;
            }
        }

        protected bool GetFakeShadowState() {
            if ( actor == null ) {
                // A missing actor or component reads as disabled, so Toggle then tries to enable
                // it.
                return false;
            }

            var fakeshadow = actor.GetComponentInChildren<RENVEVIK.FakeShadowsBehaviour>();

            if ( fakeshadow != null ) {
                return fakeshadow.enabled;
            }

            return false;

        }
    }
}
