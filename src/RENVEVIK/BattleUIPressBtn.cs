/*
 * Turns pointer input on a UI element into press events for one callback stored by setPressFunc
 * with an index. Pointer down starts a timer that Update advances by frame time. Once the timer
 * passes WaiteTime seconds, the callback fires once with type 1. Releasing or leaving the element
 * while pressed fires type 2, whether or not a long press happened.
 */
using UnityEngine;
using SLua;
using UnityEngine.EventSystems;

namespace RENVEVIK {
    [CustomLuaClass]
    public class BattleUIPressBtn : MonoBehaviour, IPointerDownHandler, IPointerUpHandler, IPointerExitHandler
    {
        public double WaiteTime = 0.5;

        public delegate void OnPressHanlder(int dEventType, int index);//1:长按,2:松开
        public event OnPressHanlder pressFunc;

        private double delayTime;
        private bool isPressed;
        private bool showFlag = false;

        private int index;
        private bool isWork = false;

        // Use this for initialization
        void Start()
        {

        }

        // Update is called once per frame
        void Update()
        {
            if (!isWork)
                return;
            if (isPressed)
            {
                delayTime = delayTime + Time.deltaTime;
                // showFlag limits event 1 to one call per press; only the next pointer down resets
                // it.
                if (delayTime > WaiteTime && !showFlag)
                {
                    showFlag = true;
                    // There is no null check here, so setPressFunc must be called before the first
                    // long press or this throws.
                    pressFunc(1, index);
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
            // This check stops a release that follows an exit from sending a second event 2.
            if (!isPressed)
                return;
            isPressed = false;
            isWork = false;
            pressFunc(2, index);
            delayTime = 0;
        }

        public void OnPointerExit(PointerEventData pe)
        {
            if (!isPressed)
                return;
            isWork = false;
            isPressed = false;
            pressFunc(2, index);
            delayTime = 0;
        }

        /// <summary>
        /// Assigning replaces any handler added through the event, so only this callback is
        /// notified.
        /// </summary>
        public void setPressFunc(OnPressHanlder pFunc, int index)
        {
            this.pressFunc = pFunc;
            this.index = index;
        }
    }
}
