/*
 * Applies fixed local scales and rotations to bones listed in the inspector. Each item names a
 * bone plus an optional target scale and an optional Euler rotation, and SetBattleSideB writes
 * only the flagged ones.
 */
using System.Collections.Generic;
using UnityEngine;
using SLua;

namespace RENVEVIK
{
    [CustomLuaClass]
    public class BattleEffectRejudge : MonoBehaviour
    {
        [System.Serializable]
        public class RejudgeItem
        {
            public Transform bone;
            public bool isJudgeScale;
            public Vector3 scale;

            public bool isJudgeRotation;
            public Vector3 rotation;
        }

        [SerializeField]
        public List<RejudgeItem> lstRejudgeItems;

        public void SetBattleSideB()
        {
            // A null list does nothing. Items are applied in list order, so a later flagged item
            // for the same bone overrides an earlier one.
            if (lstRejudgeItems == null) return;
            foreach (RejudgeItem item in lstRejudgeItems)
            {
                if (item.isJudgeScale) item.bone.localScale = item.scale;
                // The Euler angles are in degrees.
                if (item.isJudgeRotation) item.bone.localRotation = Quaternion.Euler(item.rotation);
            }
        }

    }

}
