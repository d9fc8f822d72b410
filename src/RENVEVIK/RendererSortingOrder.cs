/*
 * On Start, moves this object and its active descendants to the "UI" layer. It then gives every
 * child Renderer one sortingOrder so they draw relative to UI canvases. A zero sortingOrder
 * becomes the root Canvas's order plus one; for example, a root order of 5 gives 6.
 */
using UnityEngine;
using SLua;

namespace RENVEVIK
{
    [CustomLuaClass]
    public class RendererSortingOrder : MonoBehaviour
    {
        [Tooltip("等于0就是由脚本自动设置order")]
        public int sortingOrder = 0;

        private void setSortingOrder()
        {
            var renderer = GetComponentsInChildren<Renderer>();

            foreach (Renderer item in renderer)
            {
                item.sortingOrder = sortingOrder;
            }
        }

        // Use this for initialization
        void Start()
        {

            var trans = GetComponentsInChildren<Transform>();
            if (trans != null)
            {
                int layer = LayerMask.NameToLayer("UI");
                foreach (var item in trans)
                {
                    item.gameObject.layer = layer;
                }
            }

            if (sortingOrder == 0)
            {
                var canvas = transform.root.GetComponent<Canvas>();
                // If the root has no Canvas, the order stays 0.
                if (canvas)
                {
                    sortingOrder = canvas.sortingOrder + 1;
                }
            }

            setSortingOrder();
        }

        // Update is called once per frame
        void Update()
        {

        }
    }
}
