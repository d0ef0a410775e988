/*
 * Darkens the whole screen except a rectangular hole around a target element, recomputing the
 * layout every frame. Update grows the target's screen rectangle by border on each side and passes
 * its two corners to five positioning helpers. Each helper converts a corner into the shared
 * parent's local space, normalizes it to 0..1 anchors and zeroes the offsets, so the image edges
 * sit exactly on those anchors. The left and right strips span the full height, the top and bottom
 * fill the gap between them, and the center covers the hole. Clicks on this object go to onClick.
 */
using Gui;
using UnityEngine;
using UnityEngine.UI;
using System;
using UnityEngine.EventSystems;

namespace Gui
{
    /// <summary>
	/// View with 5 images which move accordingly to guiTarget position 
	/// or if guiTarget isn't specified to screen center with radius of border property.
    /// It allows to mask all screen areas with exception of area occupied by guiTarget.
	/// </summary>
    public class ViewConnectorBlend : ViewConnectorBase, IPointerClickHandler
    {
        /// <summary>
		/// Left dark image
		/// </summary>
        public RectTransform imageLeft;

        /// <summary>
		/// Right dark image
		/// </summary>
        public RectTransform imageRight;

        /// <summary>
		/// Top dark image
		/// </summary>
        public RectTransform imageTop;

        /// <summary>
		/// Bottom dark image
		/// </summary>
        public RectTransform imageBottom;

        /// <summary>
		/// Center transparent image
		/// </summary>
        public RectTransform imageCenter;

        /// <summary>
		/// Target RectTransform which should be visible on screen
		/// </summary>
        public RectTransform target;

        /// <summary>
        /// Margin added on every side of the hole, in screen pixels; with no target it also sets
        /// the size of the hole.
        /// </summary>
        public float border;
        /// <summary>
        /// Copied to the CanvasGroup every frame, so a change takes effect on the next Update.
        /// </summary>
        public float alpha = 1;
        
        public Action onClick;
        private CanvasGroup canvasGroup;

        private void Start()
        {
            // Looked up once; when the object has no CanvasGroup, alpha has no effect.
            canvasGroup = GetComponent<CanvasGroup>();
        }

        private void Update()
        {
            if (canvasGroup != null)
            {
                canvasGroup.alpha = alpha;
            }

            Rect targetRect;
            if (target != null)
            {
                targetRect = GuiUtils.getRectInScreenSpace(target);
            }
            else
            {
                // Without a target, the hole is built around the screen-space origin. For example,
                // border 50 gives a rect from (-50,-50) to (50,50), which the next step grows to
                // (-100,-100) to (100,100).
                targetRect = new Rect(-border, -border, border * 2, border * 2);
            }


            // Worked example: a target covering screen pixels (100,200) to (300,400) with border
            // 10 yields the corners (90,190) and (310,410).
            var targetBottomLeft = targetRect.min - new Vector2(border, border);
            var targetTopRight = targetRect.max + new Vector2(border, border);
            
            // All five images are laid out against imageCenter's parent, so they are expected to
            // share that parent. The parent needs a non-zero width and height for the divisions
            // below.
            var rectTransformParent = imageCenter.parent as RectTransform;
            
            positionLeftImage(imageLeft, rectTransformParent, targetBottomLeft, targetTopRight);
            positionRightImage(imageRight, rectTransformParent, targetBottomLeft, targetTopRight);
            positionTopImage(imageTop, rectTransformParent, targetBottomLeft, targetTopRight);
            positionBottomImage(imageBottom, rectTransformParent, targetBottomLeft, targetTopRight);
            positionCenterImage(imageCenter, rectTransformParent, targetBottomLeft, targetTopRight);
        }

        public void OnPointerClick(PointerEventData eventData)
        {
            if (onClick != null)
            {
                onClick();
            }
        }

        private void positionLeftImage(RectTransform image, RectTransform rectTransformParent, Vector2 targetBottomLeft, Vector2 targetTopRight)
        {
            image.anchorMin = new Vector2(0, 0);

            Vector2 result;
            // Only the x of the bottom-left corner matters here: it becomes the right edge of a
            // strip that runs from the parent's left edge over its full height.
            RectTransformUtility.ScreenPointToLocalPointInRectangle(rectTransformParent, targetBottomLeft, GuiUtils.canvas.worldCamera, out result);
            
            // rect.x is the parent's left edge in local space, so subtracting it and dividing by
            // the width gives a 0..1 anchor. With width 1000, rect.x -500 and result.x -100, the
            // anchor is 0.4.
            image.anchorMax = new Vector2((result.x - rectTransformParent.rect.x) / rectTransformParent.rect.width, 1);
            image.offsetMin = Vector2.zero;
            image.offsetMax = Vector2.zero;
        }

        private void positionRightImage(RectTransform image, RectTransform rectTransformParent, Vector2 targetBottomLeft, Vector2 targetTopRight)
        {
            image.anchorMax = new Vector2(1, 1);

            Vector2 result;
            RectTransformUtility.ScreenPointToLocalPointInRectangle(rectTransformParent, targetTopRight, GuiUtils.canvas.worldCamera, out result);
            
            // The right strip starts at the top-right corner's x and runs to the parent's right
            // edge over the full height.
            image.anchorMin = new Vector2((result.x - rectTransformParent.rect.x) / rectTransformParent.rect.width, 0);
            image.offsetMin = Vector2.zero;
            image.offsetMax = Vector2.zero;
        }

        private void positionBottomImage(RectTransform image, RectTransform rectTransformParent, Vector2 targetBottomLeft, Vector2 targetTopRight)
        {
            Vector2 resultOne, resultTwo;
            RectTransformUtility.ScreenPointToLocalPointInRectangle(rectTransformParent, targetTopRight, GuiUtils.canvas.worldCamera, out resultOne);
            RectTransformUtility.ScreenPointToLocalPointInRectangle(rectTransformParent, targetBottomLeft, GuiUtils.canvas.worldCamera, out resultTwo);
            
            // The bottom image spans horizontally between the two corners and vertically from the
            // parent's bottom up to the hole's lower edge, filling the gap between the side
            // strips.
            image.anchorMax = new Vector2((resultOne.x - rectTransformParent.rect.x) / rectTransformParent.rect.width, (resultTwo.y - rectTransformParent.rect.y) / rectTransformParent.rect.height);
            image.anchorMin = new Vector2((resultTwo.x - rectTransformParent.rect.x) / rectTransformParent.rect.width, 0);
            image.offsetMin = Vector2.zero;
            image.offsetMax = Vector2.zero;
        }

        private void positionTopImage(RectTransform image, RectTransform rectTransformParent, Vector2 targetBottomLeft, Vector2 targetTopRight)
        {
            Vector2 resultOne, resultTwo;
            RectTransformUtility.ScreenPointToLocalPointInRectangle(rectTransformParent, targetTopRight, GuiUtils.canvas.worldCamera, out resultOne);
            RectTransformUtility.ScreenPointToLocalPointInRectangle(rectTransformParent, targetBottomLeft, GuiUtils.canvas.worldCamera, out resultTwo);
            
            image.anchorMax = new Vector2((resultOne.x - rectTransformParent.rect.x) / rectTransformParent.rect.width, 1);
            // Mirrors the bottom image: it has the same horizontal span but runs from the hole's
            // upper edge to the top of the parent.
            image.anchorMin = new Vector2((resultTwo.x - rectTransformParent.rect.x) / rectTransformParent.rect.width, (resultOne.y - rectTransformParent.rect.y) / rectTransformParent.rect.height);
            image.offsetMin = Vector2.zero;
            image.offsetMax = Vector2.zero;
        }

        private void positionCenterImage(RectTransform image, RectTransform rectTransformParent, Vector2 targetBottomLeft, Vector2 targetTopRight)
        {
            Vector2 result;
            RectTransformUtility.ScreenPointToLocalPointInRectangle(rectTransformParent, targetTopRight, GuiUtils.canvas.worldCamera, out result);
            
            // The max anchors come from the top-right corner and the min anchors from the
            // bottom-left one, so the center image matches the hole exactly.
            image.anchorMax = new Vector2((result.x - rectTransformParent.rect.x) / rectTransformParent.rect.width, (result.y - rectTransformParent.rect.y) / rectTransformParent.rect.height);
            
            RectTransformUtility.ScreenPointToLocalPointInRectangle(rectTransformParent, targetBottomLeft, GuiUtils.canvas.worldCamera, out result);
            
            image.anchorMin = new Vector2((result.x - rectTransformParent.rect.x) / rectTransformParent.rect.width, (result.y - rectTransformParent.rect.y) / rectTransformParent.rect.height);
            image.offsetMin = Vector2.zero;
            image.offsetMax = Vector2.zero;
        }
    }

}
