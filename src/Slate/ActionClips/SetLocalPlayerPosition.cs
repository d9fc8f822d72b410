/*
 * Moves the local player to targetPos through CinematicLuaHelper when the clip is entered and
 * keeps the previous position in lastPos. A clip with positive length puts the player back at
 * lastPos on exit and at the reached position on reverse entry. Reverse always returns the player
 * to lastPos. Every handler returns early when no local player object is found.
 */
using UnityEngine;
using Slate;

namespace Slate.ActionClips {

    [Category("LocalPlayer")]
    public class SetLocalPlayerPosition : ActorActionClip {
        [SerializeField, HideInInspector]
        private float _length;
        public override float length { get { return _length; } set { _length = value; } }


        public Vector3 targetPos;
        public override string info { get { return string.Format("Set Position {0}", targetPos); } }

        private Vector3 lastPos;
        private bool temporary;

        protected override void OnEnter() {
            var player = CinematicLuaHelper.GetLocalPlayerObject();

            if ( player == null ) {
                return;
            }

            lastPos = player.transform.position;
            CinematicLuaHelper.SetLocalPlayerPosition(targetPos);
            // targetPos is overwritten with the position actually reached, which changes the
            // public field itself. Reverse entry then replays that spot.
            targetPos = player.transform.position;
            // With zero length, the player stays at the new spot after exit.
            temporary = length > 0;
        }

        protected override void OnExit() {
            var player = CinematicLuaHelper.GetLocalPlayerObject();

            if ( player == null ) {
                return;
            }

            if ( temporary ) {
                CinematicLuaHelper.SetLocalPlayerPosition(lastPos);
            }
        }

        protected override void OnReverseEnter() {
            var player = CinematicLuaHelper.GetLocalPlayerObject();

            if ( player == null ) {
                return;
            }

            if ( temporary ) {
                CinematicLuaHelper.SetLocalPlayerPosition(targetPos);
            }
        }

        protected override void OnReverse() {
            var player = CinematicLuaHelper.GetLocalPlayerObject();

            if ( player == null ) {
                return;
            }

            CinematicLuaHelper.SetLocalPlayerPosition(lastPos);
        }
    }
}
