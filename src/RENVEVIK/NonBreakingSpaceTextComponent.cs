/*
 * Keeps the required Text from wrapping at spaces by swapping every ordinary space for a
 * non-breaking one whenever the Text marks its vertices dirty.
 */
using UnityEngine;
using System;
using SLua;

namespace RENVEVIK
{
    /// <summary>
    /// text组件，空白替换成非中断空格
    /// </summary>
    [RequireComponent(typeof(UnityEngine.UI.Text))]
    public class NonBreakingSpaceTextComponent : MonoBehaviour
    {
        public static readonly String no_breaking_space = "\u00A0";
        protected UnityEngine.UI.Text text;

        private void Awake()
        {
            text = GetComponent<UnityEngine.UI.Text>();
            text.RegisterDirtyVerticesCallback(OnTextChange);
        }

        /// <summary>
        /// 当文本顶点改变时刷新
        /// </summary>
        public void OnTextChange()
        {
            if (text.text.Contains(" "))
            {
                // Assigning text dirties the vertices again and re-enters this callback; the
                // Contains check ends that second pass because no plain spaces remain.
                text.text = text.text.Replace(" ", no_breaking_space);
            }
        }
    }
}
