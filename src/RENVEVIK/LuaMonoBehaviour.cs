/*
 * Forwards a GameObject's Unity lifecycle, physics and message callbacks to functions stored in a
 * Lua table, so the component's behaviour can be written in Lua. The static Add and Bind helpers
 * attach the component and set either a table name or a table, plus optional Parameters. They then
 * run Init, which loads one LuaFunction per BehaviourType name into the functions array and
 * replays Awake and, if active, OnEnable. Each engine callback reads its slot and, when a function
 * is present, calls it with the GameObject and Parameters, adding the table as a first argument in
 * Table mode. Unbind finds a matching component and destroys it.
 */
using System;
using UnityEngine;
using SLua;

namespace RENVEVIK
{
    [CustomLuaClass]
    public class LuaMonoBehaviour : MonoBehaviour
    {
        /// <summary>
        /// Each name must equal both the engine message and the Lua table key, and each value is an
        /// index into functions; Max is the array length, so a new hook goes before Max and needs a
        /// matching method. For example, Update is 6, so functions[6] holds the table's "Update"
        /// field.
        /// </summary>
        private enum BehaviourType
        {
            Awake = 0,
            OnEnable = 1,
            Start = 2,
            OnDisable = 3,
            OnPreRender = 4,
            OnGUI = 5,
            Update = 6,
            LateUpdate = 7,
            FixedUpdate = 8,
            OnDestroy = 9,
            OnClick = 10,
            OnTriggerEnter = 11,
            OnTriggerExit = 12,
            OnTriggerStay = 13,
            OnApplicationPause = 14,
            OnApplicationQuit = 15,
            OnValidate = 16,
            OnDrawGizmos = 17,
            OnMessageReceived = 18,
            OnTriggerEnter2D = 19,
            OnTriggerExit2D = 20,
            OnTriggerStay2D = 21,
            Max
        }

        /// <summary>
        /// TableName looks the table up by name in the global Lua state and calls functions without
        /// a self argument; Table uses the given table and passes it first, so the Lua functions
        /// behave as methods.
        /// </summary>
        public enum BindMode
        {
            TableName,
            Table
        }
        /// <summary>
        /// Read only in TableName mode for the lookup and for Unbind by name; in Table mode it
        /// stays empty.
        /// </summary>
        public string LuaTableName;
        /// <summary>
        /// Handed to every hook. Bind sets it before Init so the first Lua Awake already sees it;
        /// Add never sets it, so hooks receive null.
        /// </summary>
        public object Parameters;
        public LuaTable LuaTable;
        public BindMode Mode;
        /// <summary>
        /// Null until the first InitBaseFunctions call; after that the same array is kept, and a
        /// null slot means that hook does nothing.
        /// </summary>
        LuaFunction[] functions;
        /// <summary>
        /// Must run after the mode and the table or name are set; it loads the slots and then
        /// replays the callbacks that may have fired while the slots were still empty.
        /// </summary>
        protected void Init()
        {
            InitBaseFunctions();
            // Replays Awake now that the slots are filled, because the engine's own Awake may
            // already have run before the table was known.
            Awake();
            // The engine sent OnEnable inside AddComponent, before the functions were loaded.
            if (isActiveAndEnabled)
            {
                OnEnable();
            }
        }
        protected void InitBaseFunctions()
        {
            // A second call reuses the existing array and overwrites its slots in place.
            if (functions == null || functions.Length <= 0)
            {
                functions = new LuaFunction[(int)BehaviourType.Max];
            }
            // The array is already allocated, so if Lua is not ready every slot stays null and
            // every hook is a no-op; Awake will not retry, because functions is no longer null.
            if (LuaSvr.Instance == null || LuaSvr.Instance.luaState == null)
            {
                return;
            }
            if (Mode == BindMode.TableName)
            {
                // This is the state when the engine calls Awake inside AddComponent, before the
                // helpers set the name, so the method returns quietly and lets Init load later.
                if (string.IsNullOrEmpty(LuaTableName))
                {
                    return;
                }
                LuaTable = LuaSvr.Instance.luaState.getTable(LuaTableName);
            }
            // Reached when the name is not found or a null table was given in Table mode; the
            // message then shows an empty name.
            if (LuaTable == null)
            {
                Debug.LogError("LuaMonoBehaviour.Init can not find lua table:" + LuaTableName);
                return;
            }
            // Walks every BehaviourType value and uses its enum name as the key, so for i = 11 the
            // slot is filled from LuaTable["OnTriggerEnter"]; slots whose lookup yields null stay
            // empty.
            for (int i = 0; i < (int)BehaviourType.Max; i++)
            {
                string functionName = ((BehaviourType)i).ToString();
                functions[i] = (LuaFunction)LuaTable[functionName];
            }
            // Only reached after a table was found and the slots were filled.
            InitImplement(LuaTable);
        }

        /// <summary>
        /// Override point for subclasses to read extra fields from the bound table; the base does
        /// nothing.
        /// </summary>
        protected virtual void InitImplement(LuaTable luaTable)
        {
        }
        /// <summary>
        /// Runs Init only when functions is non-null, meaning the engine's Awake already allocated
        /// it; on an inactive object the deferred engine Awake loads the table itself once the name
        /// is set. Parameters stays null.
        /// </summary>
        public static LuaMonoBehaviour Add(GameObject targetObject, string luaTableName)
        {
            if (targetObject == null)
            {
                return null;
            }
            LuaMonoBehaviour bind = targetObject.AddComponent<LuaMonoBehaviour>();
            bind.LuaTableName = luaTableName;
            bind.Mode = BindMode.TableName;
            // On an active object Awake already ran inside AddComponent, before the table name was set.
            if (bind.functions != null)
            {
                bind.Init();
            }
            return bind;
        }
        /// <summary>
        /// Unlike Add, runs Init right away whether or not the engine has already sent Awake.
        /// Returns null and adds nothing when targetObject is null.
        /// </summary>
        public static LuaMonoBehaviour Bind(GameObject targetObject, string luaTableName)
        {
            if (targetObject == null)
            {
                return null;
            }
            LuaMonoBehaviour bind = targetObject.AddComponent<LuaMonoBehaviour>();
            bind.LuaTableName = luaTableName;
            bind.Mode = BindMode.TableName;
            bind.Init();
            return bind;
        }

        /// <summary>
        /// Same as the two-argument Bind, but stores parameters before Init so the first Lua Awake
        /// receives them.
        /// </summary>
        public static LuaMonoBehaviour Bind(GameObject targetObject, string luaTableName, object parameters)
        {
            if (targetObject == null)
            {
                return null;
            }
            LuaMonoBehaviour bind = targetObject.AddComponent<LuaMonoBehaviour>();
            bind.LuaTableName = luaTableName;
            bind.Parameters = parameters;
            bind.Mode = BindMode.TableName;
            bind.Init();
            return bind;
        }

        /// <summary>
        /// Table mode skips the name lookup and uses luaTable directly; LuaTableName stays empty.
        /// </summary>
        public static LuaMonoBehaviour Bind(GameObject targetObject, LuaTable luaTable)
        {
            if (targetObject == null)
            {
                return null;
            }
            LuaMonoBehaviour bind = targetObject.AddComponent<LuaMonoBehaviour>();
            bind.LuaTable = luaTable;
            bind.Mode = BindMode.Table;
            bind.Init();
            return bind;
        }

        public static LuaMonoBehaviour Bind(GameObject targetObject, LuaTable luaTable, object parameters)
        {
            if (targetObject == null)
            {
                return null;
            }
            LuaMonoBehaviour bind = targetObject.AddComponent<LuaMonoBehaviour>();
            bind.LuaTable = luaTable;
            bind.Parameters = parameters;
            bind.Mode = BindMode.Table;
            bind.Init();
            return bind;
        }

        /// <summary>
        /// Destroys only the first component in TableName mode with an equal name and then stops;
        /// components bound in Table mode never match here. The engine then sends OnDestroy, which
        /// calls the Lua OnDestroy if present.
        /// </summary>
        public static void Unbind(GameObject targetObject, string luaTableName)
        {
            if (targetObject == null)
            {
                return;
            }
            LuaMonoBehaviour[] mbs = targetObject.GetComponents<LuaMonoBehaviour>();
            for (int i = 0; i < mbs.Length; ++i)
            {
                if (mbs[i] != null && mbs[i].Mode == BindMode.TableName && mbs[i].LuaTableName == luaTableName)
                {
                    UnityEngine.Object.Destroy(mbs[i]);
                    return;
                }
            }
        }

        /// <summary>
        /// Matches only Table-mode components whose table compares equal with ==, and destroys the
        /// first such component only.
        /// </summary>
        public static void Unbind(GameObject targetObject, LuaTable luaTable)
        {
            if (targetObject == null)
            {
                return;
            }
            LuaMonoBehaviour[] mbs = targetObject.GetComponents<LuaMonoBehaviour>();
            for (int i = 0; i < mbs.Length; ++i)
            {
                if (mbs[i] != null && mbs[i].Mode == BindMode.Table && mbs[i].LuaTable == luaTable)
                {
                    UnityEngine.Object.Destroy(mbs[i]);
                    return;
                }
            }
        }

        /// <summary>
        /// Runs both as the engine message and when Init calls it. When the engine calls it first,
        /// functions is null, so InitBaseFunctions allocates the array and tries to load.
        /// </summary>
        void Awake()
        {
            if (functions == null)
            {
                InitBaseFunctions();
                if (functions == null)
                {
                    return;
                }
            }
            if (functions[(int)BehaviourType.Awake] != null)
            {
                if (Mode == BindMode.TableName)
                {
                    // TableName mode calls the function as (gameObject, Parameters); Table mode
                    // below adds the table first as self.
                    functions[(int)BehaviourType.Awake].call(this.gameObject, Parameters);
                }
                else if (Mode == BindMode.Table)
                {
                    functions[(int)BehaviourType.Awake].call(LuaTable, this.gameObject, Parameters);
                }
            }
        }

        /// <summary>
        /// Start, Update and FixedUpdate also pass the component itself as the last argument, so
        /// Lua can reach it.
        /// </summary>
        void Start()
        {
            if (functions == null)
            {
                return;
            }
            if (functions[(int)BehaviourType.Start] != null)
            {
                if (Mode == BindMode.TableName)
                {
                    functions[(int)BehaviourType.Start].call(this.gameObject, Parameters, this);
                }
                else if (Mode == BindMode.Table)
                {
                    functions[(int)BehaviourType.Start].call(LuaTable, this.gameObject, Parameters, this);
                }
            }
        }

        /// <summary>
        /// Later enables reach Lua directly; the enable sent during AddComponent is replayed by
        /// Init.
        /// </summary>
        void OnEnable()
        {
            if (functions == null)
            {
                return;
            }
            if (functions[(int)BehaviourType.OnEnable] != null)
            {
                if (Mode == BindMode.TableName)
                {
                    functions[(int)BehaviourType.OnEnable].call(this.gameObject, Parameters);
                }
                else if (Mode == BindMode.Table)
                {
                    functions[(int)BehaviourType.OnEnable].call(LuaTable, this.gameObject, Parameters);
                }
            }
        }

        /// <summary>
        /// Called as (gameObject, Parameters), with the table first in Table mode.
        /// </summary>
        void OnDisable()
        {
            if (functions == null)
            {
                return;
            }
            if (functions[(int)BehaviourType.OnDisable] != null)
            {
                if (Mode == BindMode.TableName)
                {
                    functions[(int)BehaviourType.OnDisable].call(this.gameObject, Parameters);
                }
                else if (Mode == BindMode.Table)
                {
                    functions[(int)BehaviourType.OnDisable].call(LuaTable, this.gameObject, Parameters);
                }
            }
        }

        /// <summary>
        /// The engine can call OnGUI more than once per frame, once per GUI event, so the Lua
        /// function runs at that rate.
        /// </summary>
        void OnGUI()
        {
            if (functions == null)
            {
                return;
            }
            if (functions[(int)BehaviourType.OnGUI] != null)
            {
                if (Mode == BindMode.TableName)
                {
                    functions[(int)BehaviourType.OnGUI].call(this.gameObject, Parameters);
                }
                else if (Mode == BindMode.Table)
                {
                    functions[(int)BehaviourType.OnGUI].call(LuaTable, this.gameObject, Parameters);
                }
            }
        }

        /// <summary>
        /// Called every frame with (gameObject, Parameters, component), with the table prepended in
        /// Table mode.
        /// </summary>
        void Update()
        {
            if (functions == null)
            {
                return;
            }
            if (functions[(int)BehaviourType.Update] != null)
            {
                if (Mode == BindMode.TableName)
                {
                    functions[(int)BehaviourType.Update].call(this.gameObject, Parameters, this);
                }
                else if (Mode == BindMode.Table)
                {
                    functions[(int)BehaviourType.Update].call(LuaTable, this.gameObject, Parameters, this);
                }
            }
        }

        /// <summary>
        /// Same arguments as OnDisable, without the component.
        /// </summary>
        void LateUpdate()
        {
            if (functions == null)
            {
                return;
            }
            if (functions[(int)BehaviourType.LateUpdate] != null)
            {
                if (Mode == BindMode.TableName)
                {
                    functions[(int)BehaviourType.LateUpdate].call(this.gameObject, Parameters);
                }
                else if (Mode == BindMode.Table)
                {
                    functions[(int)BehaviourType.LateUpdate].call(LuaTable, this.gameObject, Parameters);
                }
            }
        }

        /// <summary>
        /// Runs on the physics step and passes the component last, like Update.
        /// </summary>
        void FixedUpdate()
        {
            if (functions == null)
            {
                return;
            }
            if (functions[(int)BehaviourType.FixedUpdate] != null)
            {
                if (Mode == BindMode.TableName)
                {
                    functions[(int)BehaviourType.FixedUpdate].call(this.gameObject, Parameters, this);
                }
                else if (Mode == BindMode.Table)
                {
                    functions[(int)BehaviourType.FixedUpdate].call(LuaTable, this.gameObject, Parameters, this);
                }
            }
        }

        /// <summary>
        /// Fires on Unbind's Destroy or when the GameObject is destroyed; the slots are not cleared
        /// afterwards.
        /// </summary>
        void OnDestroy()
        {
            if (functions == null)
            {
                return;
            }
            if (functions[(int)BehaviourType.OnDestroy] != null)
            {
                if (Mode == BindMode.TableName)
                {
                    functions[(int)BehaviourType.OnDestroy].call(this.gameObject, Parameters);
                }
                else if (Mode == BindMode.Table)
                {
                    functions[(int)BehaviourType.OnDestroy].call(LuaTable, this.gameObject, Parameters);
                }
            }
        }

        /// <summary>
        /// OnClick is not one of the engine's own messages, so it runs only when a caller
        /// dispatches it by name.
        /// </summary>
        void OnClick()
        {
            if (functions == null)
            {
                return;
            }
            if (functions[(int)BehaviourType.OnClick] != null)
            {
                if (Mode == BindMode.TableName)
                {
                    functions[(int)BehaviourType.OnClick].call(this.gameObject, Parameters);
                }
                else if (Mode == BindMode.Table)
                {
                    functions[(int)BehaviourType.OnClick].call(LuaTable, this.gameObject, Parameters);
                }
            }
        }

        /// <summary>
        /// Trigger hooks pass the other collider before Parameters: (gameObject, other,
        /// Parameters).
        /// </summary>
        void OnTriggerEnter(Collider other)
        {
            if (functions == null)
            {
                return;
            }
            if (functions[(int)BehaviourType.OnTriggerEnter] != null)
            {
                if (Mode == BindMode.TableName)
                {
                    functions[(int)BehaviourType.OnTriggerEnter].call(this.gameObject, other, Parameters);
                }
                else if (Mode == BindMode.Table)
                {
                    functions[(int)BehaviourType.OnTriggerEnter].call(LuaTable, this.gameObject, other, Parameters);
                }
            }
        }

        /// <summary>
        /// Same argument order as OnTriggerEnter.
        /// </summary>
        void OnTriggerExit(Collider other)
        {
            if (functions == null)
            {
                return;
            }
            if (functions[(int)BehaviourType.OnTriggerExit] != null)
            {
                if (Mode == BindMode.TableName)
                {
                    functions[(int)BehaviourType.OnTriggerExit].call(this.gameObject, other, Parameters);
                }
                else if (Mode == BindMode.Table)
                {
                    functions[(int)BehaviourType.OnTriggerExit].call(LuaTable, this.gameObject, other, Parameters);
                }
            }
        }

        /// <summary>
        /// Sent for each physics step while the other collider stays inside the trigger.
        /// </summary>
        void OnTriggerStay(Collider other)
        {
            if (functions == null)
            {
                return;
            }
            if (functions[(int)BehaviourType.OnTriggerStay] != null)
            {
                if (Mode == BindMode.TableName)
                {
                    functions[(int)BehaviourType.OnTriggerStay].call(this.gameObject, other, Parameters);
                }
                else if (Mode == BindMode.Table)
                {
                    functions[(int)BehaviourType.OnTriggerStay].call(LuaTable, this.gameObject, other, Parameters);
                }
            }
        }

        /// <summary>
        /// The pause flag comes before Parameters: (gameObject, pause, Parameters).
        /// </summary>
        void OnApplicationPause(bool pause)
        {
            if (functions == null)
            {
                return;
            }
            if (functions[(int)BehaviourType.OnApplicationPause] != null)
            {
                if (Mode == BindMode.TableName)
                {
                    functions[(int)BehaviourType.OnApplicationPause].call(this.gameObject, pause, Parameters);
                }
                else if (Mode == BindMode.Table)
                {
                    functions[(int)BehaviourType.OnApplicationPause].call(LuaTable, this.gameObject, pause, Parameters);
                }
            }
        }

        /// <summary>
        /// Called as (gameObject, Parameters) when the application quits.
        /// </summary>
        void OnApplicationQuit()
        {
            if (functions == null)
            {
                return;
            }
            if (functions[(int)BehaviourType.OnApplicationQuit] != null)
            {
                if (Mode == BindMode.TableName)
                {
                    functions[(int)BehaviourType.OnApplicationQuit].call(this.gameObject, Parameters);
                }
                else if (Mode == BindMode.Table)
                {
                    functions[(int)BehaviourType.OnApplicationQuit].call(LuaTable, this.gameObject, Parameters);
                }
            }
        }

        /// <summary>
        /// An editor message that can arrive before Awake; functions is then null and nothing is
        /// called.
        /// </summary>
        void OnValidate()
        {
            if (functions == null)
            {
                return;
            }
            if (functions[(int)BehaviourType.OnValidate] != null)
            {
                if (Mode == BindMode.TableName)
                {
                    functions[(int)BehaviourType.OnValidate].call(this.gameObject, Parameters);
                }
                else if (Mode == BindMode.Table)
                {
                    functions[(int)BehaviourType.OnValidate].call(LuaTable, this.gameObject, Parameters);
                }
            }
        }

        /// <summary>
        /// An editor message, also without the component argument.
        /// </summary>
        void OnDrawGizmos()
        {
            if (functions == null)
            {
                return;
            }
            if (functions[(int)BehaviourType.OnDrawGizmos] != null)
            {
                if (Mode == BindMode.TableName)
                {
                    functions[(int)BehaviourType.OnDrawGizmos].call(this.gameObject, Parameters);
                }
                else if (Mode == BindMode.Table)
                {
                    functions[(int)BehaviourType.OnDrawGizmos].call(LuaTable, this.gameObject, Parameters);
                }
            }
        }

        /// <summary>
        /// The engine sends OnPreRender only to components on a Camera's GameObject, so elsewhere
        /// this hook never fires.
        /// </summary>
        void OnPreRender()
        {
            if (functions == null)
            {
                return;
            }
            if (functions[(int)BehaviourType.OnPreRender] != null)
            {
                if (Mode == BindMode.TableName)
                {
                    functions[(int)BehaviourType.OnPreRender].call(this.gameObject, Parameters);
                }
                else if (Mode == BindMode.Table)
                {
                    functions[(int)BehaviourType.OnPreRender].call(LuaTable, this.gameObject, Parameters);
                }
            }
        }

        /// <summary>
        /// Here Parameters comes before the payload, (gameObject, Parameters, messageParameter),
        /// unlike the trigger hooks; like OnClick it is not an engine message.
        /// </summary>
        void OnMessageReceived(object messageParameter)
        {
            if (functions == null)
            {
                return;
            }
            if (functions[(int)BehaviourType.OnMessageReceived] != null)
            {
                if (Mode == BindMode.TableName)
                {
                    functions[(int)BehaviourType.OnMessageReceived].call(this.gameObject, Parameters, messageParameter);
                }
                else if (Mode == BindMode.Table)
                {
                    functions[(int)BehaviourType.OnMessageReceived].call(LuaTable, this.gameObject, Parameters, messageParameter);
                }
            }
        }

        /// <summary>
        /// 2D variant, with the same argument order as OnTriggerEnter but a Collider2D.
        /// </summary>
        void OnTriggerEnter2D(Collider2D other)
        {
            if (functions == null)
            {
                return;
            }
            if (functions[(int)BehaviourType.OnTriggerEnter2D] != null)
            {
                if (Mode == BindMode.TableName)
                {
                    functions[(int)BehaviourType.OnTriggerEnter2D].call(this.gameObject, other, Parameters);
                }
                else if (Mode == BindMode.Table)
                {
                    functions[(int)BehaviourType.OnTriggerEnter2D].call(LuaTable, this.gameObject, other, Parameters);
                }
            }
        }

        /// <summary>
        /// Same shape as OnTriggerExit, with a Collider2D.
        /// </summary>
        void OnTriggerExit2D(Collider2D other)
        {
            if (functions == null)
            {
                return;
            }
            if (functions[(int)BehaviourType.OnTriggerExit2D] != null)
            {
                if (Mode == BindMode.TableName)
                {
                    functions[(int)BehaviourType.OnTriggerExit2D].call(this.gameObject, other, Parameters);
                }
                else if (Mode == BindMode.Table)
                {
                    functions[(int)BehaviourType.OnTriggerExit2D].call(LuaTable, this.gameObject, other, Parameters);
                }
            }
        }

        /// <summary>
        /// Same shape as OnTriggerStay, with a Collider2D.
        /// </summary>
        void OnTriggerStay2D(Collider2D other)
        {
            if (functions == null)
            {
                return;
            }
            if (functions[(int)BehaviourType.OnTriggerStay2D] != null)
            {
                if (Mode == BindMode.TableName)
                {
                    functions[(int)BehaviourType.OnTriggerStay2D].call(this.gameObject, other, Parameters);
                }
                else if (Mode == BindMode.Table)
                {
                    functions[(int)BehaviourType.OnTriggerStay2D].call(LuaTable, this.gameObject, other, Parameters);
                }
            }
        }
    }
}
