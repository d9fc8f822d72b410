/*
 * Reports long presses and releases on a UI element to one callback, together with an id stored by
 * setPressFunc. Pointer down starts a timer that Update advances by frame time. Once the timer
 * passes WaiteTime seconds, the callback fires once with type 1. A release or exit while pressed
 * fires type 3, with or without a prior long press. Every call is skipped when no callback is set.
 */
using UnityEngine;
using SLua;
using UnityEngine.UI;
using UnityEngine.EventSystems;

namespace RENVEVIK {
    [CustomLuaClass]
    public class FabaoBtnShow : MonoBehaviour, IPointerDownHandler, IPointerUpHandler, IPointerExitHandler, IPointerEnterHandler
    {
        public double WaiteTime = 0.5;

        public delegate void OnPressHanlder(int dEventType, int fabaoId);//1:长按,3:松开
        public event OnPressHanlder pressFunc;

        private double delayTime;
        private bool isHover;
        private bool isPressed;
        private bool showFlag = false;

        private int fabaoId;
        private bool isWork = false;
        // Use this for initialization
        void Start()
        {

        }

        // Update is called once per frame
        void Update()
        {
            // The pointer handlers always set and clear isWork together with isPressed.
            if (!isWork)
                return;
            if (isPressed)
            {
                delayTime = delayTime + Time.deltaTime;
                // The comparison is strictly greater. With WaiteTime 0.5 and 0.2-second frames,
                // the sum reaches 0.6 on the third frame, which fires.
                if (delayTime > WaiteTime && !showFlag)
                {
                    showFlag = true;
                    if(pressFunc!=null)
                        pressFunc(1, fabaoId);
                }
            }
        }


        public void OnPointerDown(PointerEventData pe)
        {
            isPressed = true;
            showFlag = false;
            isWork = true;
            delayTime = 0;
        }
        public void OnPointerUp(PointerEventData pe)
        {
            // Ignored when not pressed, so a release after an exit sends nothing.
            if (!isPressed)
                return;
            isPressed = false;
            isWork = false;
            if (pressFunc != null)
                pressFunc(3, fabaoId);
            delayTime = 0;
        }

        public void OnPointerExit(PointerEventData pe)
        {
            if (!isPressed)
                return;
            // Hover is cleared only by an exit during a press; an exit without a press leaves it
            // unchanged.
            isHover = false;
            isWork = false;
            isPressed = false;
            if (pressFunc != null)
                pressFunc(3, fabaoId);
            delayTime = 0;
        }

        public void OnPointerEnter(PointerEventData pe)
        {
            isHover = true;
            Debug.Log("button call enter");
        }

        /// <summary>
        /// Assignment replaces any handler added through the event.
        /// </summary>
        public void setPressFunc(OnPressHanlder pFunc, int fabao)
        {
            this.pressFunc = pFunc;
            this.fabaoId = fabao;
        }
    }
}
