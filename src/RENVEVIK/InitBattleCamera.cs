/*
 * On start, limits this object's PhysicsRaycaster to the single layer named BattleCharacter4Touch.
 * It throws if the component is missing.
 */
using UnityEngine;
using SLua;

namespace RENVEVIK {
    [CustomLuaClass]
    public class InitBattleCamera : MonoBehaviour
    {
        void Start()
        {
            UnityEngine.EventSystems.PhysicsRaycaster raycaster = this.gameObject.GetComponent<UnityEngine.EventSystems.PhysicsRaycaster>();
            // If the layer name does not exist, NameToLayer returns -1 and the shift selects layer
            // 31.
            raycaster.eventMask = (1 << UnityEngine.LayerMask.NameToLayer("BattleCharacter4Touch"));
        }
    }
}
