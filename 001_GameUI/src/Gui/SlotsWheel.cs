/*
 * Virtualized grid inside a ScrollRect: only a fixed pool of slot objects exists, and they are
 * reassigned to element indices as the view scrolls. populateScroll sizes the content for all
 * elements, creates min(maxVisibleElements, elementsNum) slots into freeSlots and lays out the
 * top. onScrollRectChange then computes a window of indices from the scroll fraction. It returns
 * slots that left the window to the pool through releaserFun, fills newly entered ones through
 * slotFun and places them with getElementPosition.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
namespace Gui
{
    public class SlotsWheel : MonoBehaviour
    {
        // Fills slot content.
        // index is index of slot item
        public delegate void SlotFiller(int index, RectTransform slot);

        // Received when a slot is released. 
        public delegate void SlotReleaser(int index, RectTransform slot);

        private class SlotState
        {
            public RectTransform slot;
            public bool visible;
        }
     
        public RectTransform contentPanel;
        public GameObject slotPrefab;
        public int xSpacing, ySpacing;
        public int columns;
        public int paddingLeft;
        public int paddingTop;
        public int maxVisibleElements;
        public ScrollRect scrollRect;
        private SlotFiller slotFun;
        private SlotReleaser releaserFun;

        private List<SlotState> slots;
        private Stack<RectTransform> freeSlots;
        private int visibleElements;
        private float lastPosY;

        private float height = 0;

        public void populateScroll(SlotFiller slotFun, int elementsNum, SlotReleaser releaserFun = null )
        {
            // Slot positions are set by hand, so layout components on the content would fight
            // them.
            if (contentPanel.GetComponent<ContentSizeFitter>() != null || contentPanel.GetComponent<GridLayoutGroup>() != null || contentPanel.GetComponent<VerticalLayoutGroup>() != null) {
                Log.Error("SlotsWheel error content should not contain layout components");
                return;
            }
			scrollRect.onValueChanged.RemoveListener(onScrollRectChange);
			GuiUtils.destroyChildren(contentPanel);
            // Example: 25 elements in 4 columns need 7 rows; with ySpacing 100 the content is 700
            // tall.
            int rows = (int)Mathf.Ceil(elementsNum * 1.0f / columns);
            height = rows * ySpacing;
            contentPanel.SetHeight(height);
            this.slotFun = slotFun;
            this.releaserFun = releaserFun;
            slots = new List<SlotState>();
            visibleElements = Mathf.Min(maxVisibleElements, elementsNum);
            for (int i = 0; i < elementsNum; ++i)
                slots.Add(new SlotState());

            scrollRect.onValueChanged.AddListener(onScrollRectChange);

            freeSlots = new Stack<RectTransform>();
            for (int i = 0; i < visibleElements; ++i)
            {
                var slot = Instantiate(slotPrefab).transform as RectTransform;
                slot.SetParent(contentPanel);
                slot.SetWidth(contentPanel.GetWidth());
               
                slot.localScale = Vector3.one;
                freeSlots.Push(slot);
            }
            // An out-of-range last position makes the next call pass the movement check, so the
            // top of the list (y = 1) is laid out right away.
            lastPosY = Int32.MaxValue;
            onScrollRectChange(Vector2.one);
        }

        public void updateSlots()
        {
            for (int i = 0; i < slots.Count; i++)
            {
                var x = slots[i];
                if (x.visible)
                {
                    // Calls slotFun again for every slot shown now, without moving or reassigning
                    // any slot.
                    slotFun(i, x.slot);
                }
            }
        }

        private void onScrollRectChange(Vector2 posPerc)
        {
            // Skips changes smaller than one element's share of the scroll range: with 100
            // elements, y must move by at least 0.01.
            if (Mathf.Abs(posPerc.y - lastPosY) * slots.Count < 1f)
            {
                return;
            }
            lastPosY = posPerc.y;

            float perc = posPerc.y;
            int count = slots.Count;
            // The window is visibleElements indices long, shifted back by one row. With 100
            // elements, 20 visible and 4 columns, y 1 gives 0..19, y 0.5 gives 40..59 and y 0
            // gives 84..103, of which only indices up to 99 exist.
            int fromIdx = Mathf.Max(0, (int)((1f - perc) * (count - visibleElements + 2 * columns)) - columns);
            int toIdx = (fromIdx + visibleElements - 1);

            // Releasing first refills the pool. The window never holds more indices than the pool
            // has slots, so the pops below always find a free slot.
            for (int i = 0; i < slots.Count; i++)
            {
                var slot = slots[i];
                if (slot.visible && (i < fromIdx || i > toIdx))
                {
                    freeSlots.Push(slot.slot);
                    slot.visible = false;
                    if (releaserFun != null)
                    {
                        releaserFun(i, slot.slot);
                    }
                }
            }

            for (int i = 0; i < slots.Count; i++)
            {
                var slot = slots[i];
                if (!slot.visible && i >= fromIdx && i <= toIdx)
                {
                    slot.slot = freeSlots.Pop();
                    slot.visible = true;
                    slotFun(i, slot.slot);
                    (slot.slot.transform as RectTransform).anchoredPosition = getElementPosition(i);
                }
            }
        }

        public Vector2 getElementPosition(int index)
        {
            // Row-major layout: index 6 with 4 columns, xSpacing 120, ySpacing 100 and paddings 10
            // and 20 lands at (250, -120).
            int xx = index % columns * xSpacing + paddingLeft;
            int yy = -(index / columns * ySpacing) - paddingTop;
            return new Vector2(xx, yy);
        }
    }
}
