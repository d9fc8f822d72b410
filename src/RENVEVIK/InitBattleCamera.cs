using UnityEngine;
using SLua;

namespace RENVEVIK {
    [CustomLuaClass]
    public class InitBattleCamera : MonoBehaviour
    {
        void Start()
        {
            UnityEngine.EventSystems.PhysicsRaycaster cameraTmp = this.gameObject.GetComponent<UnityEngine.EventSystems.PhysicsRaycaster>();
            cameraTmp.eventMask = (1 << UnityEngine.LayerMask.NameToLayer("BattleCharacter4Touch"));
        }
    }
}
