/*
 * Snaps a horizontal ScrollRect, whose content uses a GridLayoutGroup, so that one child sits at a
 * precomputed centre position, and scales each child by its distance from that position. Awake
 * reads the grid, widens the spacing on wide screens, and stores one target content x for each
 * child in _childrenPos. OnEndDrag chooses a target through FindClosestPos, and Update then eases
 * the content towards it. Every Update also calls FindClosestIndex, which raises onCenter with the
 * nearest child; playAnimation, subscribed in Awake, rescales that child and its neighbours. Lua
 * can jump or scroll to an item through the 1-based setToIndexPos methods.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using SLua;

namespace RENVEVIK{
	[CustomLuaClass]
	public class XSScrollViewCenter : MonoBehaviour ,IBeginDragHandler, IEndDragHandler, IDragHandler {
		private ScrollRect _scrollView;
		private Transform _container;
		private List<float> _childrenPos = new List<float>();
        private float _targetPos;
        private bool _centering;
        private bool _scrolling;
        /// <summary>
        /// Lerp rate per second used when easing the content towards _targetPos.
        /// </summary>
        public float centerSpeed = 9;

		/// <summary>
		/// The index passed is 0-based and matches the order of _childrenPos.
		/// </summary>
		public delegate void OnCenterHandler(GameObject centerChild,int childIndex);

        public event OnCenterHandler onCenter;

        private GameObject _scrollingObj;

		private float middleX;
		private float startX;
		private float endX;

		private bool secFlag = true;

        private RectTransform panel;

		// Use this for initialization
		void Awake () {
			_scrollView = GetComponent<ScrollRect>();
            if(_scrollView == null)
            {
                Debug.LogError("CenterOnChild: No ScrollRect");
                return;
            }

            _container = _scrollView.content;

            GridLayoutGroup grid = _container.GetComponent<GridLayoutGroup>();
            if (grid == null)
            {
                Debug.LogError("CenterOnChild: No GridLayoutGroup on the ScrollRect's content");
                return;
            }

            int w = Screen.width;
            int h = Screen.height;
            // Both operands are int, so the quotient is truncated before widening: 2340/1080 gives
            // 2 and takes the branch, while 1920/1080 gives 1 and does not.
            double ratio = w / h;
			if (ratio >= 2)
            {
				// Horizontal spacing is half of what remains of the parent width after 3.1 cells,
				// e.g. parent 2000 and cell 500 give (2000-1550)/2 = 225.
				Vector2 offset = new Vector2(((_scrollView.transform.parent.GetComponent<RectTransform>().rect.width - 3.1f *grid.cellSize.x)/2), 0);
				 grid.spacing = offset;
				 // Requires a child named hLayoutPanel here, or the next line fails on a null
				 // reference.
				 this.panel = (RectTransform)this.transform.Find("hLayoutPanel");
				 panel.sizeDelta = new Vector2(_scrollView.transform.parent.GetComponent<RectTransform>().rect.width, 600f);
            }              

			// Unrestricted keeps the ScrollRect from pulling the content back, since this script
			// sets its x directly.
			_scrollView.movementType = ScrollRect.MovementType.Unrestricted;
			middleX = _scrollView.GetComponent<RectTransform>().rect.width * 0.5f;


            /* position of the first child - center */
			var first_child_pos = _scrollView.transform.parent.GetComponent<RectTransform>().rect.width* 0.5f - grid.cellSize.x * 0.5f;
            // Child 0's target is half the parent width minus half a cell, e.g. 2000 and 500 give
            // 750.
            _childrenPos.Add(first_child_pos);

            /* positions of the rest of children */
            for (var i = 0; i < _container.childCount -1; i++)
            {
				// Each later child's target is one cell plus spacing further left, e.g. 750, 25,
				// -700 with cell 500 and spacing 225; there is one entry per child present in
				// Awake.
				first_child_pos -= (grid.cellSize.x+grid.spacing.x);
				_childrenPos.Add(first_child_pos);
            }

			// Because FindClosestIndex raises onCenter every frame, this rescaling also runs every
			// frame.
			onCenter += playAnimation;
		}

		public void playAnimation(GameObject centerGo,int childIndex)
		{
            float distance,scale;

			//前一个物体的缩放
			if(childIndex > 0)
			{
                distance = Mathf.Abs(_container.localPosition.x - _childrenPos[childIndex - 1]);                
                distance = distance > 642f ? 642f : distance;
                // Distance is capped at 642, so scale runs from 1.1 at distance 0 down to 1.1 -
                // 0.3 = 0.8 at 642 and beyond.
                scale = 1.1f - 0.00046728973f * distance;
				_scrollingObj = _container.GetChild(childIndex-1).gameObject;
				_scrollingObj.transform.localScale = new Vector3(scale,scale,scale);
			}
			//后一个物体的缩放
			if(childIndex < _childrenPos.Count - 1)
			{
                distance = Mathf.Abs(_container.localPosition.x - _childrenPos[childIndex + 1]);                
                distance = distance > 642f ? 642f : distance;
                scale = 1.1f - 0.00046728973f * distance;
				_scrollingObj = _container.GetChild(childIndex+1).gameObject;
				_scrollingObj.transform.localScale = new Vector3(scale,scale,scale);
			}
			distance = Mathf.Abs(_container.localPosition.x - _childrenPos[childIndex]);
			distance = distance > 642f ? 642f : distance;
			scale = 1.1f - 0.00046728973f * distance;
			_scrollingObj = _container.GetChild(childIndex).gameObject;
			_scrollingObj.transform.localScale = new Vector3(scale,scale,scale);
		}

		// Update is called once per frame
		void Update () {
            if(_centering)
            {                
                Vector3 temp = _container.localPosition;
                // With centerSpeed 9 at 60 fps the factor is 0.15, so each frame covers 15% of the
                // remaining gap.
                temp.x = Mathf.Lerp(_container.localPosition.x, _targetPos, centerSpeed * Time.deltaTime); // 动态更新
                _container.localPosition = temp;
                // Centring stops within 0.01 of the target, which ends the easing.
                if (Mathf.Abs(_container.localPosition.x - _targetPos) < 0.01f) // stop
                {
                    _centering = false;
                }
            }
			// Runs while dragging as well, so scaling follows the finger.
			FindClosestIndex(_container.localPosition.x);
        }

		#region event handler

        public void OnBeginDrag(PointerEventData eventData)
        {
            _scrolling = true;
			startX = _container.localPosition.x;
        }
        
        public void OnEndDrag(PointerEventData eventData)
        {
            _scrolling = false;
			endX = _container.localPosition.x;

			// Drags shorter than 321 units set secFlag, which tells FindClosestPos to prefer the
			// second-closest target.
			if (Mathf.Abs (startX - endX) < 321f)
				secFlag = true;
			else
				secFlag = false;

            _targetPos = FindClosestPos(_container.localPosition.x); // get the closest object to current pos
            _centering = true;
        }
        
        public void OnDrag(PointerEventData eventData)
        {
            // Any drag movement cancels easing, so the user's drag is not fought by Update.
            _centering = false;
        }

		#endregion

        // calculate closest pos to center just using scroll rect pos
        private float FindClosestPos(float currentPos)
        {
			// Tracks the closest snap position (closestPos, closestIdx) and the second closest
			// (secondClosestPos, secondClosestDistance, secondClosestIdx) in one pass.
			int closestIdx = 0;
			int secondClosestIdx = 0;
			float secondClosestDistance = float.PositiveInfinity;
            float closestPos = 0f;
			float secondClosestPos = 0f;
			float closestDistance = float.PositiveInfinity;

            for (int i = 0; i < _childrenPos.Count; i++)
            {
                float childrenPos = _childrenPos[i];

				float distanceItem = Mathf.Abs(childrenPos - currentPos);
				if (distanceItem < closestDistance) {
					// When a new closest is found, the previous closest drops to second place only
					// if it beats the current second.
					if (closestDistance < secondClosestDistance) {
						secondClosestDistance = closestDistance;
						secondClosestIdx = closestIdx;
						secondClosestPos = closestPos;
					}
					closestDistance = distanceItem;
					closestPos = childrenPos;
					closestIdx = i;
				} else if (distanceItem < secondClosestDistance) {
					secondClosestDistance = distanceItem;
					secondClosestPos = childrenPos;
					secondClosestIdx = i;
				}
            }

			GameObject go = _container.GetChild (closestIdx).gameObject;

			// Example: resting at 750 with targets 750 and 25, a drag to 600 sets secFlag (150 <
			// 321) and finds 25 second at 575 < 641.5, so the content snaps to the neighbour
			// rather than back.
			if (secondClosestDistance < 641.5 && secFlag) {
				return secondClosestPos;
			}
	
      		// After an ordinary snap the short-drag flag and the recorded drag ends are cleared.
      		secFlag = false;
			startX = endX = 0;
			
            //return closest
            return closestPos;
        }

        private void FindClosestIndex(float currentPos)
        {
            //find the current closest child
            int closestIdx = 0;
            float closestPos = 0;
            float closestDistance = float.PositiveInfinity;

            /* find the closest child */
            for (int i = 0; i < _childrenPos.Count; i++)
            {					
                float childPos = _childrenPos[i];

                float distance = Mathf.Abs(childPos - currentPos);
                if (distance < closestDistance)
                {
                    closestDistance = distance;
                    closestPos = childPos;
                    closestIdx = i;
                }	
            }

			GameObject go = _container.GetChild (closestIdx).gameObject;

            //trigger one-shot on center
            if (onCenter != null)
            {
                // _scrollingObj is set to the centred child both before and after the event,
                // because playAnimation overwrites it with the neighbours.
                if(_scrollingObj == null)
                {
                    _scrollingObj = go;
                }
                onCenter(go, closestIdx);
                _scrollingObj = go;
            }
        }
        
		/// <summary>
		/// 用于推入封面时，切换到index位置
		/// </summary>
		public void setToIndexPos(int index)
        {
			var temp = new Vector3 (_container.localPosition.x, _container.localPosition.y, _container.localPosition.z);
			// index is 1-based: 1 selects _childrenPos[0], and 0 or a value above the child count
			// throws; the jump is immediate.
			temp.x = _childrenPos [index-1];
			_container.localPosition = temp;
			_scrollingObj = _container.GetChild (index-1).gameObject;

		}

		/// <summary>
		/// 从滚动后切换到index位置
		/// </summary>
		public void setToIndexPosWithScroll(int index)
        {
			// Same 1-based index as setToIndexPos, but the content is eased there by Update
			// instead of jumping.
			_targetPos = _childrenPos [index-1];
			_centering = true;
        }

	}

}
