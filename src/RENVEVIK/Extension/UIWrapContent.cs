/*
 * Shows a long or endless grid inside the parent ScrollRect by recycling a small pool of child
 * slots. Child 0 is a hidden template. ResetChildPosition sizes the content and clones the
 * template up to the pool size. It then lays the slots out from the top-left corner and reports
 * each one through onItemInit and onItemRefresh. On every scroll, WrapContent moves slots that
 * drift too far from the viewport centre by a whole pool span. UpdateItem then works out each
 * moved slot's data index from its new position. Property setters mark the layout dirty, and
 * Update rebuilds it on the next frame.
 */
using System;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine;
using UnityEngine.EventSystems;

namespace RENVEVIK.Extension
{
	[DisallowMultipleComponent]
	[AddComponentMenu("UI/Extension/UIWrapContent")]
	public class UIWrapContent : UIBehaviour
	{
		#region Details

		public delegate void OnItemInit(GameObject go, int wrapIndex);
		public delegate void OnItemDestroy(GameObject go, int wrapIndex);
		public delegate void OnItemRefresh(GameObject go, int wrapIndex, int realIndex);

		public enum Direction
		{
			Horizontal = 0,
			Vertical = 1
		}

		[SerializeField]
		protected Direction m_Direction = Direction.Horizontal;

		/// <summary>
		/// Callbacks get the slot index, which is the slot's place in mItemList. Refresh also gets
		/// realIndex, the data index derived from the slot's grid position.
		/// </summary>
		public OnItemInit onItemInit;
		public OnItemRefresh onItemRefresh;
		public OnItemDestroy onItemDestroy;

		protected RectTransform mRectTransform;
		protected RectTransform mTemplate;
		protected ScrollRect mScrollRect = null;
		protected Vector2 mItemSize = new Vector2(0, 0);
		/// <summary>
		/// Pool size: the number of cells that fit across the viewport, plus two spare lines, times
		/// sectionCount.
		/// </summary>
		protected int mMaxChildCount = 0;
		/// <summary>
		/// Slots in use, in layout order; the list index is the slot index passed to callbacks.
		/// </summary>
		protected List<RectTransform> mItemList;
		/// <summary>
		/// One more than the highest slot index that has received onItemInit, so each slot index is
		/// initialised once until OnDestroy resets this count.
		/// </summary>
		protected int mHasinitializedCount = 0;

		/// <summary>
		/// Set by SetDirty and consumed by Update, so several property changes in one frame cause a
		/// single rebuild.
		/// </summary>
		bool mIsDirty;

		[SerializeField]
		protected int m_SectionCount = 1;

		[SerializeField]
		protected int m_ItemCount = 1;

		/// <summary>
		/// Specifies a padding on the edge of the grid
		/// </summary>
		public RectOffset padding { get { return m_Padding; } set { SetProperty(ref m_Padding, value); } }

		[SerializeField]
		protected RectOffset m_Padding = new RectOffset();

		/// <summary>
		/// Specifies a spacing between elements of the grid
		/// </summary>
		public Vector2 spacing { get { return m_Spacing; } set { SetProperty(ref m_Spacing, value); } }

		[SerializeField]
		protected Vector2 m_Spacing = Vector2.zero;


		public int sectionCount { get { return m_SectionCount; } set { SetProperty(ref m_SectionCount, value); } }

		public Direction direction { get { return m_Direction; } set { SetProperty(ref m_Direction, value); } }

		public int itemCount { get { return m_ItemCount; } set { SetProperty(ref m_ItemCount, value); } }

		#endregion

		public void SetCenter(int realIndex)
		{
			if (mScrollRect == null)
			{
				return;
			}

			// A negative itemCount means the list has no end, so any index is accepted.
			if (m_ItemCount < 0 || realIndex < m_ItemCount)
			{
				if (m_Direction == Direction.Horizontal)
				{
					// Example: padding.left 10, width 100, spacing 20, sectionCount 2 and
					// realIndex 5 give column 2, so the centre is 10 + 200 + 50 + 40 = 300. With a
					// viewport 400 wide the offset is 100, and the content moves to x = -100.
					var itemCenterX = m_Padding.left + (realIndex / m_SectionCount) * mItemSize.x + 0.5f * mItemSize.x +
												 (realIndex / m_SectionCount) * m_Spacing.x;
					var offsetX = itemCenterX - 0.5f * mScrollRect.viewport.rect.width;
					mScrollRect.content.localPosition = new Vector3(-offsetX, mScrollRect.content.localPosition.y, 0f);
				}
				else
				{
					var itemCenterY = m_Padding.top + (realIndex / m_SectionCount) * mItemSize.y + 0.5f * mItemSize.y +
												 (realIndex / m_SectionCount) * m_Spacing.y;
					var offsetY = itemCenterY - 0.5f * mScrollRect.viewport.rect.height;
					// In the vertical case the content moves up by the offset (positive y) to
					// bring lower rows into view, while the horizontal case moves left (negative
					// x).
					mScrollRect.content.localPosition = new Vector3(mScrollRect.content.localPosition.x, offsetY, 0f);
				}

				// The content is moved directly here, so slots are rewrapped by hand to match the
				// new position.
				WrapContent();
			}
		}

		#region UIBehaviour

		protected override void Awake()
		{
			base.Awake();
			// Without a parent ScrollRect, the template and list stay unset, and ResetContent and
			// SetCenter return early because mScrollRect is null.
			if (!CacheScrollView())
			{
				return;
			}

			mScrollRect.onValueChanged.AddListener(OnScrollRectMove);

			//item template on index 0
			mTemplate = transform.GetChild(0) as RectTransform;
			mTemplate.name = @"Template";
			mTemplate.gameObject.SetActive(false);

			// This first list takes the existing children after the template; GetChildren rebuilds
			// it on each reset.
			mItemList = new List<RectTransform>();
			for (int i = 1; i < transform.childCount; i++)
			{
				mItemList.Add(transform.GetChild(i) as RectTransform);
			}
		}

		/// <summary>
		/// Called when enable
		/// </summary>
		protected override void OnEnable()
		{
			base.OnEnable();
			// SetDirty is ignored while the component is inactive, so enabling it forces a rebuild
			// that picks up any changes made while it was disabled.
			SetDirty();
		}

		/// <summary>
		/// Call when reset to reget all children
		/// </summary>
		[ContextMenu("ResetContent")]
		public void ResetContent()
		{
			if (mScrollRect == null)
			{
				return;
			}
			// Slots go back to the start layout first, and WrapContent then moves them to the
			// current scroll position.
			ResetChildPosition();
			WrapContent();
		}

		/// <summary>
		/// On scroll rect move
		/// </summary>
		void OnScrollRectMove(Vector2 arg0)
		{
			WrapContent();
		}

		#endregion

		#region Core Function

		protected bool CacheScrollView()
		{
			mRectTransform = transform as RectTransform;
			mScrollRect = GetComponentInParent<ScrollRect>();
			if (mScrollRect == null)
			{
				return false;
			}
			return true;
		}

		protected virtual void ResetChildPosition()
		{
			//item template on index 0
			if (mTemplate == null)
			{
				return;
			}

			// An endless list never sets a content size, so the scroll view is left unrestricted
			// instead of clamped.
			if (m_ItemCount < 0)
			{
				mScrollRect.movementType = ScrollRect.MovementType.Unrestricted;
			}
			else
			{
				mScrollRect.movementType = ScrollRect.MovementType.Clamped;
			}

			mItemSize = mTemplate.sizeDelta;

			mScrollRect.viewport.anchorMin = Vector2.zero;
			mScrollRect.viewport.anchorMax = Vector2.one;
			mScrollRect.viewport.sizeDelta = Vector2.zero;

			// Anchoring the content at its top-left makes slot positions run right in x and down
			// (negative) in y from that corner.
			mRectTransform.anchorMin = Vector2.up;
			mRectTransform.anchorMax = Vector2.up;

			if (m_Direction == Direction.Horizontal)
			{
				mScrollRect.horizontal = true;
				mScrollRect.vertical = false;

				if (m_ItemCount >= 0)
				{
					// Example: itemCount 7, sectionCount 2, cells 100×50, spacing (20, 10) and no
					// padding. That gives ceil(3.5) = 4 columns, for a width of 400 + 60 = 460 and
					// a height of 100 + 10 = 110.
					mRectTransform.sizeDelta = new Vector2(
						mItemSize.x * Mathf.CeilToInt(1f * m_ItemCount / m_SectionCount) + m_Spacing.x * (Mathf.CeilToInt(1f * m_ItemCount / m_SectionCount) - 1) + m_Padding.horizontal,
						mItemSize.y * m_SectionCount + m_Spacing.y * (m_SectionCount - 1) + m_Padding.vertical
					);
				}

				// Example: a viewport 400 wide with a 120 pitch fits 3 columns; adding 2 gives 5
				// columns, and 5 × 2 sections gives 10 slots.
				mMaxChildCount = (Mathf.FloorToInt(mScrollRect.viewport.rect.width / (mItemSize.x + m_Spacing.x)) + 2) * m_SectionCount;
			}
			else
			{
				mScrollRect.horizontal = false;
				mScrollRect.vertical = true;

				if (m_ItemCount >= 0)
				{
					mRectTransform.sizeDelta = new Vector2(
						mItemSize.x * m_SectionCount + m_Spacing.x * (m_SectionCount - 1) + m_Padding.horizontal,
						mItemSize.y * Mathf.CeilToInt(1f * m_ItemCount / m_SectionCount) + m_Spacing.y * (Mathf.CeilToInt(1f * m_ItemCount / m_SectionCount) - 1) + m_Padding.vertical
					);
				}

				mMaxChildCount = (Mathf.FloorToInt(mScrollRect.viewport.rect.height / (mItemSize.y + m_Spacing.y)) + 2) * m_SectionCount;
			}

			GetChildren();

			for (int i = 0, imax = mItemList.Count; i < imax; i++)
			{
				var item = mItemList[i];
				var itemPosition = Vector3.zero;
				if (m_Direction == Direction.Horizontal)
				{
					// Horizontal grids fill each column top to bottom, with column i /
					// sectionCount and row i % sectionCount. Vertical grids fill each row left to
					// right.
					itemPosition = new Vector3(m_Padding.left + (i / m_SectionCount) * (mItemSize.x + m_Spacing.x), -m_Padding.top - (i % m_SectionCount) * (mItemSize.y + m_Spacing.y), 0);
				}
				else
				{
					itemPosition = new Vector3(m_Padding.left + (((i % m_SectionCount))) * (mItemSize.x + m_Spacing.x), -(i / m_SectionCount) * (mItemSize.y + m_Spacing.y) - m_Padding.top);
				}
				// localPosition places the pivot, so it is shifted from the cell's top-left corner
				// by the pivot fraction of the cell size. UpdateItem reverses this shift.
				itemPosition.x += (item.pivot.x * mItemSize.x);
				itemPosition.y -= (1f - item.pivot.y) * mItemSize.y;

				item.localPosition = itemPosition;
				// Slots are initialised before their first refresh.
				InitItem(item, i);
				UpdateItem(item, i);
			}
		}

		void GetChildren()
		{
			mItemList.Clear();

			// A finite list shorter than the pool only needs itemCount slots; otherwise the full
			// pool is used.
			if (m_ItemCount >= 0 && m_ItemCount < mMaxChildCount)
			{
				// Child 0 is the template, so the clones needed are target − (childCount − 1).
				// Example: itemCount 7 with 3 children gives 7 − 3 + 1 = 5 clones.
				for (int i = m_ItemCount - mRectTransform.childCount + 1; i > 0; --i)
				{
					GameObject child = GameObject.Instantiate(mTemplate.gameObject);
					child.transform.SetParent(mRectTransform, false);
				}

				// Slots are taken in child order from index 1, so the list follows the sibling
				// order.
				for (int i = 1; i <= m_ItemCount; ++i)
				{
					RectTransform child = mRectTransform.GetChild(i) as RectTransform;
					if (!child.gameObject.activeSelf)
					{
						child.gameObject.SetActive(true);
					}
					mItemList.Add(child);
				}
			}
			else
			{
				for (int i = mMaxChildCount - mRectTransform.childCount + 1; i > 0; --i)
				{
					GameObject child = GameObject.Instantiate(mTemplate.gameObject);
					child.transform.SetParent(mRectTransform, false);
				}

				for (int i = 1; i <= mMaxChildCount; ++i)
				{
					RectTransform child = mRectTransform.GetChild(i) as RectTransform;
					if (!child.gameObject.activeSelf)
					{
						child.gameObject.SetActive(true);
					}
					mItemList.Add(child);
				}
			}
			// Children past the slots in use, whether past itemCount or past the pool, are hidden.
			for (int i = mItemList.Count + 1; i < mRectTransform.childCount; ++i)
			{
				RectTransform child = mRectTransform.GetChild(i) as RectTransform;
				if (child.gameObject.activeSelf)
				{
					child.gameObject.SetActive(false);
				}
			}
		}

		protected virtual void WrapContent()
		{
			// This point is what each slot's distance is measured against. As the content's
			// anchoredPosition changes with scrolling, the point shifts the opposite way.
			Vector3 viewportCenter = mScrollRect.viewport.rect.center - mRectTransform.anchoredPosition;

			if (m_Direction == Direction.Horizontal)
			{
				// The span is the pool's column count times the cell pitch. Example: 5 slots in 1
				// section, 100 wide with spacing 20: half span = 120 × 5 × 0.5 = 300, length 600.
				float halfSpanWidth = (mItemSize.x + m_Spacing.x) * Mathf.CeilToInt(1f * mItemList.Count / m_SectionCount) * 0.5f;

				float length = halfSpanWidth * 2;

				for (int i = 0, imax = mItemList.Count; i < imax; i++)
				{
					var item = mItemList[i];

					var scrollPositionX = ((item.localPosition.x) - viewportCenter.x);

					// A slot more than half the span behind the centre jumps full spans ahead until
					// it is within half a span. With the example above, a slot 320 left of centre
					// moves 600 right.
					while (scrollPositionX < -halfSpanWidth)
					{
						Vector3 itemLocalPos = item.localPosition;
						itemLocalPos.x += length;

						var absPosX = itemLocalPos.x;
						absPosX -= item.pivot.x * mItemSize.x;

						var absPosY = -itemLocalPos.y;
						absPosY -= (1f - item.pivot.y) * mItemSize.y;

						// The candidate position is turned back into a top-left corner, then into
						// a data index (column × sectionCount + row), the same way UpdateItem does
						// it.
						var index = Mathf.FloorToInt((absPosX - m_Padding.left) / (mItemSize.x + m_Spacing.x)) * m_SectionCount
									+ Mathf.FloorToInt((absPosY - m_Padding.top) / (mItemSize.y + m_Spacing.y));

						// If the move would land outside the data range, the slot stays where it
						// is. This leaves the end slots beyond the edge instead of wrapping past
						// the first or last item.
						if (m_ItemCount < 0 || (0 <= index && index < m_ItemCount))
						{
							item.localPosition = itemLocalPos;
							UpdateItem(item, i);
							scrollPositionX += length;
						}
						else break;
					}
					while (scrollPositionX > halfSpanWidth)
					{
						Vector3 itemLocalPos = item.localPosition;
						itemLocalPos.x -= length;

						var absPosX = itemLocalPos.x;
						absPosX -= item.pivot.x * mItemSize.x;

						var absPosY = -itemLocalPos.y;
						absPosY -= (1f - item.pivot.y) * mItemSize.y;

						var index = Mathf.FloorToInt((absPosX - m_Padding.left) / (mItemSize.x + m_Spacing.x)) * m_SectionCount
									+ Mathf.FloorToInt((absPosY - m_Padding.top) / (mItemSize.y + m_Spacing.y));

						if (m_ItemCount < 0 || (0 <= index && index < m_ItemCount))
						{
							item.localPosition = itemLocalPos;
							UpdateItem(item, i);
							scrollPositionX -= length;
						}
						else break;
					}
				}
			}
			else
			{
				float halfSpanHeight = (mItemSize.y + m_Spacing.y) * Mathf.CeilToInt(1f * mItemList.Count / m_SectionCount) * 0.5f;
				float length = halfSpanHeight * 2;

				for (int i = 0, imax = mItemList.Count; i < imax; i++)
				{
					var item = mItemList[i];

					var scrollPositionY = ((item.localPosition.y) - viewportCenter.y);

					// y grows upward, so a slot far below the centre moves up by a span, and one
					// far above moves down.
					while (scrollPositionY < -halfSpanHeight)
					{
						Vector3 itemLocalPos = item.localPosition;
						itemLocalPos.y += length;

						var absPosX = itemLocalPos.x;
						absPosX -= item.pivot.x * mItemSize.x;

						var absPosY = -itemLocalPos.y;
						absPosY -= (1f - item.pivot.y) * mItemSize.y;

						var index = Mathf.FloorToInt((absPosY - m_Padding.top) / (mItemSize.y + m_Spacing.y)) * m_SectionCount
									+ Mathf.FloorToInt((absPosX - m_Padding.left) / (mItemSize.x + m_Spacing.x));

						if (m_ItemCount < 0 || (0 <= index && index < m_ItemCount))
						{
							item.localPosition = itemLocalPos;
							UpdateItem(item, i);
							scrollPositionY += length;
						}
						else break;
					}
					while (scrollPositionY > halfSpanHeight)
					{
						Vector3 itemLocalPos = item.localPosition;
						itemLocalPos.y -= length;

						var absPosX = itemLocalPos.x;
						absPosX -= item.pivot.x * mItemSize.x;

						var absPosY = -itemLocalPos.y;
						absPosY -= (1f - item.pivot.y) * mItemSize.y;

						var index = Mathf.FloorToInt((absPosY - m_Padding.top) / (mItemSize.y + m_Spacing.y)) * m_SectionCount
									+ Mathf.FloorToInt((absPosX - m_Padding.left) / (mItemSize.x + m_Spacing.x));

						if (m_ItemCount < 0 || (0 <= index && index < m_ItemCount))
						{
							item.localPosition = itemLocalPos;
							UpdateItem(item, i);
							scrollPositionY -= length;
						}
						else break;
					}
				}
			}
		}

		protected virtual void InitItem(RectTransform item, int index)
		{
			// Example: a first reset with 7 slots initialises slots 0–6; a later reset with 10
			// slots initialises only slots 7–9.
			if (index + 1 > mHasinitializedCount)
			{
				mHasinitializedCount = index + 1;
				if (onItemInit != null)
				{
					onItemInit(item.gameObject, index);
				}
			}
		}

		protected virtual void UpdateItem(Transform item, int index)
		{
			var realIndex = 0;
			var item_tf = item as RectTransform;
			if (m_Direction == Direction.Horizontal)
			{
				var absPosX = item_tf.localPosition.x;
				absPosX -= item_tf.pivot.x * mItemSize.x;

				var absPosY = -item_tf.localPosition.y;
				absPosY -= (1f - item_tf.pivot.y) * mItemSize.y;

				// Example: pivot (0.5, 0.5), cell 100×50, spacing (20, 10), sectionCount 2 and
				// localPosition (290, −85) give corner (240, 60). That is column 2 and row 1, so
				// realIndex = 2 × 2 + 1 = 5.
				realIndex = Mathf.FloorToInt((absPosX - m_Padding.left) / (mItemSize.x + m_Spacing.x)) * m_SectionCount
							+ Mathf.FloorToInt((absPosY - m_Padding.top) / (mItemSize.y + m_Spacing.y));
			}
			else
			{
				var absPosX = item_tf.localPosition.x;
				absPosX -= item_tf.pivot.x * mItemSize.x;

				var absPosY = -item_tf.localPosition.y;
				absPosY -= (1f - item_tf.pivot.y) * mItemSize.y;

				realIndex = Mathf.FloorToInt((absPosY - m_Padding.top) / (mItemSize.y + m_Spacing.y)) * m_SectionCount
							+ Mathf.FloorToInt((absPosX - m_Padding.left) / (mItemSize.x + m_Spacing.x));
			}
			// The slot's object name tracks the data index it currently shows.
			item.name = realIndex.ToString();
			if (onItemRefresh != null)
			{
				onItemRefresh(item.gameObject, index, realIndex);
			}
		}

		protected void SetProperty<T>(ref T currentValue, T newValue)
		{
			// The null checks let reference-type values such as padding compare without throwing,
			// and an unchanged value does not mark the layout dirty.
			if ((currentValue == null && newValue == null) || (currentValue != null && currentValue.Equals(newValue)))
				return;
			currentValue = newValue;
			SetDirty();
		}

		protected void SetDirty()
		{
			if (!IsActive())
				return;
			mIsDirty = true;
		}

		protected virtual void Update()
		{
			if (mIsDirty)
			{
				// The flag is cleared before rebuilding, so a change made during ResetContent
				// schedules another rebuild on the next frame.
				mIsDirty = false;

				ResetContent();
			}
		}

		protected override void OnDestroy()
		{
			base.OnDestroy();

			// onItemDestroy is only raised for slots still in the list; children that were hidden
			// earlier are not reported.
			if (mItemList != null)
			{
				for (int i = 0; i < mItemList.Count; i++)
				{
					if (onItemDestroy != null)
					{
						onItemDestroy(mItemList[i].gameObject, i);
					}
				}
			}

			mHasinitializedCount = 0;

			if (mScrollRect != null)
			{
				mScrollRect.onValueChanged.RemoveListener(OnScrollRectMove);
			}
		}
		#endregion
	}
}
