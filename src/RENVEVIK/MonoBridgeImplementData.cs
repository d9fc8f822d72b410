/*
 * At Awake and again at Start, hands this component to a creator method found by reflection. The
 * type named implementCreatorTypeName is looked up in the static assembly, its method named
 * implementCreatorCreateFunctionName is found, and that method is invoked with this component and
 * the moment string. The type and method are cached in statics shared by every instance, so the
 * names must be set and assembly assigned before the first component wakes; later name changes are
 * not picked up. Failures are logged and the component carries on.
 */
using UnityEngine;
using SLua;
using System;
using System.Reflection;

namespace RENVEVIK
{
    [CustomLuaClass]
    public class MonoBridgeImplementData : MonoBehaviour
    {
        public static string implementCreatorTypeName = string.Empty;
        public static string implementCreatorCreateFunctionName = string.Empty;

        public static string assemblyName = string.Empty;
        public static Assembly assembly = null;

        private static Type implementCreatorType = null;
        private static MethodInfo implementCreatorCreateFunction = null;

        protected virtual void Awake()
        {
            InitImplementer("Awake");
        }

        protected virtual void Start()
        {
            InitImplementer("Start");
        }

        public void InitImplementer(string currentMoment)
        {
            if (string.IsNullOrEmpty(assemblyName))
            {
                assemblyName = "zys_client_csharp";
            }
            // With no assembly assigned, nothing happens at either moment and nothing is logged.
            if (assembly == null)
            {
                return;
            }
            if (implementCreatorType == null)
            {
                implementCreatorType = assembly.GetType(implementCreatorTypeName);
            }
            if (implementCreatorType == null)
            {
                Debug.LogError("MonoBridgeImplementData Awake error, implementCreatorType is null");
                return;
            }

            if (implementCreatorCreateFunction == null)
            {
                implementCreatorCreateFunction = implementCreatorType.GetMethod(implementCreatorCreateFunctionName, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Instance);
            }
            if (implementCreatorCreateFunction == null)
            {
                Debug.LogError("MonoBridgeImplementData Awake error, implementCreatorCreateFunction is null");
                return;
            }
            try
            {
                // Invoke gets a null target, so only a static creator can be called. Any
                // exception, including one thrown inside the creator, is caught and logged.
                implementCreatorCreateFunction.Invoke(null, new object[] { this, currentMoment });
            }
            catch (System.Exception e)
            {
                string errorMsg = string.Empty;
                if (e != null)
                {
                    errorMsg = e.ToString();
                }
                Debug.LogError("MonoBridgeImplementData.InitImplementer Error:" + errorMsg);
            }
        }
    }
}
