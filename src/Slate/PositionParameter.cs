using System;
using UnityEngine;

namespace Slate {

    // This is a serializable struct. It stores Vector3 position information with a reference to a transform also being able to reference an animation for completely mutable position kept by the animation driving the GameObject.
    [Serializable]
    public struct PositionParameter : ITransformableHelperParameter {

        [SerializeField, UnityEngine.Serialization.FormerlySerializedAs("transform")]
        private Transform _transform;

        [SerializeField, UnityEngine.Serialization.FormerlySerializedAs("vector")]
        private Vector3 _vector;

        [SerializeField]
        private TransformSpace _space;

        /// Whether to use values as animateble properties or fixed.
        public bool useAnimation {
            // Animation is used only when no transform is referenced.
            get { return _transform == null; }
        }

        /// Specified space.
        public TransformSpace space {
            // A referenced transform always reports WorldSpace, because value then returns its
            // world position.
            get { return ( transform != null ) ? TransformSpace.WorldSpace : _space; }
            private set { _space = value; }
        }

        /// Specified transform.
        public Transform transform {
            get { return _transform; }
            private set { _transform = value; }
        }

        /// The value at the given time. If Transform is set, returns it's position instead.
        public Vector3 value {
            // The setter always writes _vector. While a transform is set, the getter ignores that
            // value until the transform is cleared.
            get { return ( transform != null ) ? transform.position : _vector; }
            set { _vector = value; }
        }

        public override string ToString() {
            return ( transform != null ) ? transform.name : _vector.ToString();
        }
    }
}
