/*
 * Serialized data bag that attaches named entries to a GameObject, each tagged with a DataType and
 * stored as either an object reference or a string, together with an id and a
 * MonoBridgeImplementData source.
 */
using System.Collections.Generic;
using UnityEngine;
using SLua;

namespace RENVEVIK
{
    [CustomLuaClass]
    public class MonoBridgeAdditionData : MonoBehaviour
    {
        public enum DataType
        {
            Numeral,
            String,
            UnityObject,
            Other
        }

        [System.Serializable]
        public class DataInfo
        {
            public string dataName;
            public DataType dataType;
            public UnityEngine.Object objectData;
            public string commonData;
        }

        public int id = 0;
        public MonoBridgeImplementData source = null;

        public List<DataInfo> datas = new List<DataInfo>();
    }
}
