/*
 * Exposes the Unity event system's handler functors to Lua as plain objects and lets Lua run them
 * on a GameObject. Each Execute method casts the object it is given back to the matching
 * EventFunction type and returns the result of ExecuteEvents.Execute for that interface.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using SLua;

namespace RENVEVIK
{
    [CustomLuaClass]
    public static class ExecuteEventsWrap
    {
        /// <summary>
        /// Typed as object so Lua can hold the value; the Execute methods below cast it back before
        /// use.
        /// </summary>
        static public object beginDragHandler
        {
            get { return ExecuteEvents.beginDragHandler; }
        }

        static public object pointerClickHandler
        {
            get { return ExecuteEvents.pointerClickHandler; }
        }

        static public object pointerDownHandler
        {
            get { return ExecuteEvents.pointerDownHandler; }
        }

        static public object pointerUpHandler
        {
            get { return ExecuteEvents.pointerUpHandler; }
        }

        static public object pointerExitHandler
        {
            get { return ExecuteEvents.pointerExitHandler; }
        }

        static public bool ExecuteClickHandler(GameObject target, BaseEventData eventData, object functor)
        {
            // The functor must be pointerClickHandler; a functor for another interface fails this
            // cast with an InvalidCastException before any handler runs.
            return ExecuteEvents.Execute<IPointerClickHandler>(target, eventData, (ExecuteEvents.EventFunction<IPointerClickHandler>)functor);
        }

        static public bool ExecuteDownHandler(GameObject target, BaseEventData eventData, object functor)
        {
            return ExecuteEvents.Execute<IPointerDownHandler>(target, eventData, (ExecuteEvents.EventFunction<IPointerDownHandler>)functor);
        }

        static public bool ExecuteUpHandler(GameObject target, BaseEventData eventData, object functor)
        {
            return ExecuteEvents.Execute<IPointerUpHandler>(target, eventData, (ExecuteEvents.EventFunction<IPointerUpHandler>)functor);
        }

        static public bool ExecuteExitHandler(GameObject target, BaseEventData eventData, object functor)
        {
            return ExecuteEvents.Execute<IPointerExitHandler>(target, eventData, (ExecuteEvents.EventFunction<IPointerExitHandler>)functor);
        }
    }
}
