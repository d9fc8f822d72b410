/*
 * Plays a part's animation repeatedly with a random pause between plays. Start caches the
 * Animator, and PlayAction must not run before it. PlayAction starts the part's clip. When the
 * event handler receives the completion value, it schedules PlayAction again after a random delay.
 */
using UnityEngine;
namespace RENVEVIK
{
    public class ZuoQiBonePartAnimation : MonoBehaviour
    {
        /// <summary>
        /// 播放动画效果部位
        /// </summary>
        public enum PartType
        {
            zhayan = 1,
        }

        public PartType partType;

        /// <summary>
        /// 延时时间区域
        /// </summary>
        public Vector2 delayRange;

        private Animator animator;

        /// <summary>
        /// 动作事件定义
        /// </summary>
        private enum ZuoQiActionEvent
        {
            /// <summary>
            /// 动作结束
            /// </summary>
            complete = 1,
        }

        // Use this for initialization
        void Start ()
        {
            animator = gameObject.GetComponent<Animator>();
        }

        /// <summary>
        /// 播放动作
        /// </summary>
        public void PlayAction()
        {
            // Part types without a case play nothing.
            switch (partType)
            {
                case PartType.zhayan:
                    // Layer 1 at normalized time 0 restarts the clip from its beginning.
                    animator.Play("zhayan", 1 ,0);
                    break;
            }
        }


        void onZuoQiActionEvent(int dEventType)
        {
            // Only the complete value reschedules; other values are ignored.
            switch (dEventType)
            {
                // 动作播放结束
                case (int)ZuoQiActionEvent.complete:
                {
                    // For example, delayRange (2, 5) yields a delay from 2 to 5 seconds.
                    float time = UnityEngine.Random.Range(delayRange.x, delayRange.y);
                    Invoke("PlayAction", time);
                    break;
                }

            }
        }
    }
}
