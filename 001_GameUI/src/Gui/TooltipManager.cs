/*
 * Chooses where a tooltip should sit around a UI element and gives it an anchor point.
 * refreshTooltipPosition measures the target's RectTransform in screen space and asks
 * findTooltipLocation for a placement based on where the target's centre falls on the canvas. It
 * then takes the anchor from the matching edge of the target, converts it to world space and
 * passes both to the tooltip's setPosition. The only state is the lazily created shared instance.
 */
using UnityEngine;

namespace Gui
{
    public class TooltipManager
    {
        public enum ETooltipLocation
        {
            TOP,
            BOTTOM,
            TOP_LEFT,
            TOP_RIGHT,
            BOTTOM_LEFT,
            BOTTOM_RIGHT
        }

        private static TooltipManager m_singleton;

        public TooltipManager()
        {
        }

        public static TooltipManager Get
        {
            get
            {
                if (m_singleton == null)
                {
                    m_singleton = new TooltipManager();
                }
                return m_singleton;
            }
        }

        public void refreshTooltipPosition(GameObject target, ITooltip tooltip)
        {
            Rect canvasRect = GuiUtils.canvasRect();

            // A target that is not active in the hierarchy is not measured and the tooltip is not
            // disposed; the tooltip gets TOP and an x of -100000 instead.
            if (!target.activeInHierarchy)
            {
                tooltip.setPosition(ETooltipLocation.TOP, new Vector3(-100000, 0, 0));
                return;
            }

            Rect screenRect = GuiUtils.getRectInScreenSpace(target.GetComponent<RectTransform>());  
            ETooltipLocation eTooltipLocation = findTooltipLocation(canvasRect, screenRect);

            /// Find the "anchor point" in screen space.
            Vector2 attachmentPointSS = Vector2.zero;
            // Above placements attach at the middle of the target's yMax edge and BOTTOM at the
            // middle of its yMin edge. BOTTOM_LEFT attaches at the vertical middle of the left
            // (xMin) edge and BOTTOM_RIGHT at the vertical middle of the right (xMax) edge.
            switch (eTooltipLocation)
            {
                case ETooltipLocation.TOP:
                case ETooltipLocation.TOP_LEFT:
                case ETooltipLocation.TOP_RIGHT:
                    attachmentPointSS = new Vector2((screenRect.xMin + screenRect.xMax) / 2f, screenRect.yMax);
                    break;
                case ETooltipLocation.BOTTOM:
                    attachmentPointSS = new Vector2((screenRect.xMin + screenRect.xMax) / 2f, screenRect.yMin);
                    break;
                case ETooltipLocation.BOTTOM_LEFT:
                    attachmentPointSS = new Vector2(screenRect.xMin, (screenRect.yMin + screenRect.yMax) / 2f);
                    break;
                case ETooltipLocation.BOTTOM_RIGHT:
                    attachmentPointSS = new Vector2(screenRect.xMax, (screenRect.yMin + screenRect.yMax) / 2f);
                    break;
            }

            tooltip.setPosition(eTooltipLocation, GuiUtils.fromScreenSpaceToWorldSpace(attachmentPointSS));
        }

        public void removeTooltip(GameObject target)
        {

        }

        private ETooltipLocation findTooltipLocation(Rect canvasRect, Rect screenRect)
        {
            Vector2 pointSS1 = new Vector2(screenRect.xMin, screenRect.yMin);
            Vector2 pointSS2 = new Vector2(screenRect.xMax, screenRect.yMax);
            Vector2 center = new Vector2((pointSS1.x + pointSS2.x) / 2f, (pointSS1.y + pointSS2.y) / 2f);

            // Centres at or below the canvas centre height get a tooltip above. x is compared with
            // fractions of the canvas width, measured from 0: with width 800, x 150 (< 200) gives
            // TOP_RIGHT, x 700 (> 600) gives TOP_LEFT and x 400 gives TOP.
            if (center.y <= canvasRect.center.y)
            {
                if (center.x < canvasRect.width / 4f)
                    return ETooltipLocation.TOP_RIGHT;
                if (center.x > 3f * canvasRect.width / 4f)
                    return ETooltipLocation.TOP_LEFT;
                return ETooltipLocation.TOP;
            }

            // Other targets get a side placement towards the canvas middle: with width 800, x 300
            // gives BOTTOM_RIGHT and x 500 gives BOTTOM_LEFT.
            if (center.x < canvasRect.width / 2f)
                return ETooltipLocation.BOTTOM_RIGHT;
            return ETooltipLocation.BOTTOM_LEFT;
        }
    }
}
