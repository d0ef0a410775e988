/*
 * Test tooltip that implements ITooltip directly on ViewBase, without the edge-piece logic or
 * click-to-dispose of ViewTooltipBase. setPosition logs its inputs and places the root at the
 * anchor. It then moves the root up or down by half its height and, for corner placements,
 * sideways by half its width less 10. Finally positionArrow hides the unused piece and slides the
 * remaining one back under the anchor.
 */
#region

using UnityEngine;

#endregion

namespace Gui
{
    /// <summary>
    /// Controller of the Test tooltip
    /// </summary>
    public class ViewTestTooltip : ViewBase<ViewConnectorTestTooltip>, ITooltip
    {
        public ViewTestTooltip()
            : base(
                "GUI/Tooltips/TestTooltip",
                GuiUtils.SortLayer.TOOLTIP
            )
        {
        }

        public void setPosition(TooltipManager.ETooltipLocation location, Vector3 attachmentPoint)
        {
            Debug.Log("Location: " + location);
            Debug.Log("Attachment Position: " + attachmentPoint);
            // Offsets come from the view's own rect: a 200 x 100 rect gives (90, 50) at TOP_RIGHT
            // and (-90, -50) at BOTTOM_LEFT.
            Vector3 offset = new Vector3(getXOffset(location), getYOffset(location));
            Debug.Log("Offset: " + offset);
            view.GetComponent<RectTransform>().position = attachmentPoint;  // Place the tooltip in the position.
            RectTransform r = view.GetComponent<RectTransform>();
            r.localPosition = r.localPosition + offset;
            positionArrow(location);
        }

        /// <summary>
        /// LEFT placements move left and RIGHT placements move right by half the width minus 10;
        /// TOP and BOTTOM return 0.
        /// </summary>
        private float getXOffset(TooltipManager.ETooltipLocation location)
        {
            switch (location)
            {
                case TooltipManager.ETooltipLocation.TOP_LEFT:
                case TooltipManager.ETooltipLocation.BOTTOM_LEFT:
                    return -(view.GetComponent<RectTransform>().rect.width / 2 - 10);
                case TooltipManager.ETooltipLocation.TOP_RIGHT:
                case TooltipManager.ETooltipLocation.BOTTOM_RIGHT:
                    return view.GetComponent<RectTransform>().rect.width / 2 - 10;
            }
            return 0;
        }

        /// <summary>
        /// Bottom placements move down by half the height; every other placement moves up by half
        /// the height.
        /// </summary>
        private float getYOffset(TooltipManager.ETooltipLocation location)
        {
            switch (location)
            {
                case TooltipManager.ETooltipLocation.BOTTOM:
                case TooltipManager.ETooltipLocation.BOTTOM_LEFT:
                case TooltipManager.ETooltipLocation.BOTTOM_RIGHT:
                    var width = view.GetComponent<RectTransform>().rect;
                    return -width.height / 2;
            }
            return view.GetComponent<RectTransform>().rect.height / 2;
        }

        /// <summary>
        /// Hides the top piece for above placements and the bottom piece for the others. For corner
        /// placements it then slides the remaining piece half the view width against the offset
        /// direction, which leaves it 10 units from the anchor.
        /// </summary>
        private void positionArrow(TooltipManager.ETooltipLocation location)
        {
            Vector3 offset = new Vector3(view.GetComponent<RectTransform>().rect.width / 2, 0);
            switch (location)
            {
                case TooltipManager.ETooltipLocation.TOP:
                    connector.top.SetActive(false);
                    break;
                case TooltipManager.ETooltipLocation.TOP_RIGHT:
                    connector.top.SetActive(false);
                    RectTransform r = connector.bottom.GetComponent<RectTransform>();
                    r.localPosition = r.localPosition - offset;
                    break;
                case TooltipManager.ETooltipLocation.TOP_LEFT:
                    connector.top.SetActive(false);
                    RectTransform r2 = connector.bottom.GetComponent<RectTransform>();
                    r2.localPosition = r2.localPosition + offset;
                    break;
                case TooltipManager.ETooltipLocation.BOTTOM:
                    connector.bottom.SetActive(false);
                    break;
                case TooltipManager.ETooltipLocation.BOTTOM_RIGHT:
                    connector.bottom.SetActive(false);
                    RectTransform r3 = connector.top.GetComponent<RectTransform>();
                    r3.localPosition = r3.localPosition - offset;
                    break;
                case TooltipManager.ETooltipLocation.BOTTOM_LEFT:
                    connector.bottom.SetActive(false);
                    RectTransform r4 = connector.top.GetComponent<RectTransform>();
                    r4.localPosition = r4.localPosition + offset;
                    break;
            }
        }
    }
}
