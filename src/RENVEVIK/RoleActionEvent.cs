/*
 * Forwards an integer event type to the single handler set by setEventHandler. A new handler
 * replaces the old one, and events are dropped while the handler is null.
 */
using UnityEngine;
using SLua;

namespace RENVEVIK
{
    [CustomLuaClass]
    public class RoleActionEvent : MonoBehaviour
    {
        public delegate void actionEventHandler(int dEventType);
        private actionEventHandler _actionEventHandler;

        public void setEventHandler(actionEventHandler handler)
        {
            _actionEventHandler = handler;
        }

        void onActionEvent(int dEventType)
        {
            if (_actionEventHandler != null)
            {
                _actionEventHandler(dEventType);
            }
        }
    }
}
