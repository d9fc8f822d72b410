using System;
using UnityEngine;

namespace Slate {

    // This is a serializable struct. It stores local position and rotation information with a reference to a transform also being able to reference an animation for completely mutable position/rotation kept by the animation driving the GameObject (like creatures).
    [Serializable]
    public struct TransformationParameter : ITransformableHelperParameter {

        [SerializeField]
        private Transform _transform;

        [SerializeField]
        private Vector3 _position;

        [SerializeField]
        private Vector3 _rotation;

        [SerializeField]
        private TransformSpace _space;

        /// Whether to use values as animateble properties or fixed.
        public bool useAnimation {
            // Animation is used only when no transform is referenced.
            get { return _transform == null; }
        }

        /// Specified space.
        public TransformSpace space {
            // Unlike PositionParameter, the stored space is returned even with a transform set,
            // while position and rotation below read local values.
            get { return _space; }
            private set { _space = value; }
        }

        /// Specified transform.
        public Transform transform {
            get { return _transform; }
            private set { _transform = value; }
        }

        /// The local position at the given time. If Transform is set, returns it's position instead.
        public Vector3 position {
            // Reads localPosition, so the value is relative to the transform's parent, not world
            // space.
            get { return ( transform != null ) ? transform.localPosition : _position; }
            set { _position = value; }
        }

        /// The local rotation at the given time. If Transform is set, returns it's rotation instead.
        public Vector3 rotation {
            get { return ( transform != null ) ? transform.GetLocalEulerAngles() : _rotation; }
            // The setter writes _rotation even while a transform is set. The getter ignores it
            // until the transform is cleared.
            set { _rotation = value; }
        }

        public override string ToString() {
            // Shows the transform name or the fixed position. The rotation is never shown.
            return ( _transform != null ) ? _transform.name : _position.ToString();
        }
    }
}
