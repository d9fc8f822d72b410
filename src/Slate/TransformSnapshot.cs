/*
 * Records the parent, local position, rotation and scale of a GameObject's root transform, its
 * descendants, or both. Restore puts those values back. Each Store builds a fresh list. Restore
 * walks the list in stored order, reparenting each transform before writing its local values.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Slate {

    //Will be used to store all target object states and revert to original state, useful for in editing preview.
    public class TransformSnapshot {

        /// <summary>
        /// All takes the root and every descendant, RootOnly takes just the root, and ChildrenOnly
        /// takes every descendant but not the root.
        /// </summary>
        public enum StoreMode {
            All,
            RootOnly,
            ChildrenOnly
        }

        private List<TransformData> data;

        public TransformSnapshot(GameObject root, StoreMode mode) {
            Store(root, mode);
        }

        public void Store(GameObject root, StoreMode mode) {

            if ( root == null ) {
                return;
            }

            data = new List<TransformData>();

            if ( mode == StoreMode.RootOnly ) {
                var t = root.transform;
                data.Add(new TransformData(t, t.parent, t.localPosition, t.localRotation, t.localScale));
                return;
            }

            // includeInactive is true, so inactive descendants are recorded as well.
            var components = root.GetComponentsInChildren<Transform>(true);
            foreach ( var t in components ) {
                // The only transform dropped here is the root, and only in ChildrenOnly mode.
                if ( t != root.transform || mode == StoreMode.All ) {
                    data.Add(new TransformData(t, t.parent, t.localPosition, t.localRotation, t.localScale));
                }
            }
        }

        public void Restore() {
            for ( var i = 0; i < data.Count; i++ ) {
                var _data = data[i];
                // Transforms destroyed since Store are skipped.
                if ( _data.transform == null ) {
                    continue;
                }
                // SetParent keeps world position for ordinary transforms but not for
                // RectTransforms. Either way, the local values written next override the result,
                // so each transform ends with its stored pose under its stored parent.
                _data.transform.SetParent(_data.parent, !( _data.transform is RectTransform ));
                _data.transform.localPosition = _data.pos;
                _data.transform.localRotation = _data.rot;
                _data.transform.localScale = _data.scale;
            }
        }

        /// <summary>
        /// Holds one entry per transform, with position, rotation and scale in the recorded
        /// parent's local space.
        /// </summary>
        private struct TransformData {
            public Transform transform;
            public Transform parent;
            public Vector3 pos;
            public Quaternion rot;
            public Vector3 scale;
            public TransformData(Transform transform, Transform parent, Vector3 pos, Quaternion rot, Vector3 scale) {
                this.transform = transform;
                this.parent = parent;
                this.pos = pos;
                this.rot = rot;
                this.scale = scale;
            }
        }
    }
}
