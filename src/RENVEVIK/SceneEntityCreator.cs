/*
 * Defines the scene-point component SEItemInfo and its weighted random entry SEItemRandom.
 * SEItemInfo carries numeric type codes, matching name strings and nav-size codes as constants,
 * plus a per-point index, type, config id and parent index. Init runs from both Awake and Update
 * but acts only once, filling empty random slots. CompareTo orders points by index, and
 * GetItemSize turns the two navSize strings into a world size.
 */
using UnityEngine;
using System;
using RENVEVIK;





namespace RENVEVIK
{
    /// <summary>
    /// Plain serializable data: a config id, a weight and a fakeRandom flag, all set by the
    /// constructor.
    /// </summary>
    [Serializable]
    [DisallowMultipleComponent]
    public class SEItemRandom
    {
        public uint cfgId;
        public uint weight;
        public bool fakeRandom;
        public SEItemRandom(uint id, uint weight, bool fakeRandom)
        {
            this.cfgId = id;
            this.weight = weight;
            this.fakeRandom = fakeRandom;
        }
    }


    [ExecuteInEditMode]
    public class SEItemInfo : MonoBehaviour, IComparable
    {
        // 表的MapType字段含义
        public const uint MAP_TYPE_WALKABLE = 0;
        public const uint MAP_TYPE_TRANSMIT = 1;
        public const uint MAP_TYPE_TASK = 2;
        public const uint MAP_TYPE_EXIT = 3;
        public const uint MAP_TYPE_ENTER = 4;
        public const uint MAP_TYPE_CINEMATIC = 5;
        public const uint MAP_TYPE_GUANKA = 6;
        public const uint MAP_TYPE_CHAPTER = 7;
        /// <summary>
        /// No constants exist for codes 8, 9, 15 and 16.
        /// </summary>
        public const uint MAP_TYPE_FIGHT = 10;
        public const uint MAP_TYPE_BOX = 11;
        public const uint MAP_TYPE_DROP = 12;
        public const uint MAP_TYPE_EVENT = 13;
        public const uint MAP_TYPE_SHOP = 14;

        public const uint MAP_TYPE_YAOJIECUN = 17;

        // group 节点的prefilx
        public const string MAP_TYPE_NAME_PREFIX = "SE-";


        public const string MAP_TYPE_EXIT_NAME = "Exit";
        public const string MAP_TYPE_ENTER_NAME = "Enter";
        public const string MAP_TYPE_GUANKA_NAME = "Guanka";
        public const string MAP_TYPE_CHAPTER_NAME = "Chapter";
        public const string MAP_TYPE_FIGHT_NAME = "Fight";
        public const string MAP_TYPE_BOX_NAME = "Box";
        public const string MAP_TYPE_DROP_NAME = "Drop";
        public const string MAP_TYPE_EVENT_NAME = "Event";
        public const string MAP_TYPE_SHOP_NAME = "Shop";
        public const string MAP_TYPE_TASK_NAME = "Task";
        public const string MAP_TYPE_TRANSMIT_NAME = "Transmit";
        public const string MAP_TYPE_CINEMATIC_NAME = "Cinematic";
	    public const string MAP_TYPE_KEY_NAME = "Key";


        // 导航可用正方体大小
        public const uint NAV_TYPE_3_1 = 1;
        public const uint NAV_TYPE_2_1 = 2;
        public const uint NAV_TYPE_5_3 = 3;
        public const uint NAV_TYPE_4_4 = 4;
        public const uint NAV_TYPE_7_3 = 5;
        public const uint NAV_TYPE_6_5 = 6;


        // 场景点排序的索引,也用于设计的标记
        public uint index;
        // 类型，对应上面的常量
        public uint type;
        // 对应策划的表的id (GuankaConfig等), explore为false和导航无关的点也有ID
        public uint cfgId;
        // 父节点的Index
        public uint masterIndex;
        // 是否执行一次过滤掉
        public bool isOnce;

        //--------------------以下字段用于制作流程-------------------------
        // 名称和显示内容保持一致
        public string cfgName = string.Empty;

        // 勾选是否可以探索，（和具体策划产品讨论程序设计的概念）
        public bool explore = true;
        // 随机数组
        public SEItemRandom[] random = new SEItemRandom[5];

        //--------------------以下字段用于程序控制流程, 但有不可见性，故展示但不可编辑--------------------------
        // 上一次虚拟父节点Index（当前的masterIndex可能被程序修改，将上次的记录以便打印日志）
        [HideInInspector]
        public uint lastMasterIndex;

	    [HideInInspector]
	    public Vector3 position;
	    [HideInInspector]
	    public Vector3 localEulerAngles;
	
	    [HideInInspector]
        public string[] navSize = new string[2];

        /// <summary>
        /// Set by the first Init call and never reset, so slots later nulled in the inspector are
        /// not refilled.
        /// </summary>
        private bool _isInit = false;

        void Awake()
        {
            Init();
        }

        // Use this for initialization
        void Start()
        {

        }

	
        // Update is called once per frame
        void Update()
        {
            // Init is called every frame as well; once _isInit is set, each call returns at once.
            Init();
        }


        private void Init()
        {
            if (_isInit)
                return;

            // Each empty slot gets id 0, weight 0 and fakeRandom false; set entries are kept.
            for (int i = 0; i < random.Length; i++)
            {
                if (random[i] == null)
                    random[i] = new SEItemRandom(0, 0, false);
            }

		    _isInit = true;
        }

        public int CompareTo(object obj)
        {
            // A null or non-SEItemInfo argument leaves pItemInfo null, and the resulting exception
            // is rethrown as a plain Exception with the same message. Otherwise the lower index
            // sorts first, e.g. 3 before 7.
            try
            {
                SEItemInfo pItemInfo = obj as SEItemInfo;
                return index.CompareTo(pItemInfo.index);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        //返回世界坐标中的导航范围
        public Vector3 GetItemSize()
        {
            // int.Parse throws if either entry is null or not an integer. With navSize {"4", "6"},
            // the result is (4, 3, 6), with the height fixed at 3.
            float y = 3f;
            return new Vector3(int.Parse(navSize[0]), y, int.Parse(navSize[1]));
        }
    }
}
