/*
 * Captures the serialized fields of a MonoBehaviour or ScriptableObject, or of the MonoBehaviours
 * on a GameObject, as JSON text keyed by object. Restore writes that text back. Each Store
 * replaces any earlier capture, and Restore skips objects destroyed since the capture.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Slate {

    //Will be used to store all target object states and revert to original state, useful for in editing preview.
    public class ObjectSnapshot {

        private Dictionary<Object, string> serialized;

        public ObjectSnapshot(Object target, bool fullObjectHierarchy = false) {
            Store(target, fullObjectHierarchy);
        }

        public void Store(Object target, bool fullObjectHierarchy = false) {

            // A null target returns before the dictionary is replaced, so any earlier capture
            // stays as it was.
            if ( target == null ) {
                return;
            }

            serialized = new Dictionary<Object, string>();

            if ( target is MonoBehaviour || target is ScriptableObject ) {
                serialized[target] = JsonUtility.ToJson(target);
            }

            if ( target is GameObject ) {
                var go = ( target as GameObject );
                // With fullObjectHierarchy, components on inactive descendants are included too.
                // Only MonoBehaviours are kept below, so components such as Transform are not
                // captured.
                var components = ( fullObjectHierarchy ) ? go.GetComponentsInChildren<Component>(true) : go.GetComponents<Component>();
                foreach ( var comp in components ) {
                    if ( comp != null && comp is MonoBehaviour ) {
                        serialized[comp] = JsonUtility.ToJson(comp);
                    }
                }
            }
        }

        public void Restore() {
            foreach ( var pair in serialized ) {
                if ( pair.Key != null ) {
                    if ( pair.Key is MonoBehaviour || pair.Key is ScriptableObject ) {
                        // FromJsonOverwrite writes the fields into the existing instance, so other
                        // references to that object stay valid.
                        JsonUtility.FromJsonOverwrite(pair.Value, pair.Key);
                        continue;
                    }
                }
            }
        }
    }
}
