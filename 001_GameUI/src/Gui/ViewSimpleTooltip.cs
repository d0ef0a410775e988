/*
 * Tooltip controller that shows one description string in the SimpleTooltip prefab on the TOOLTIP
 * layer. Its setPosition override matches the base placement except for the side placements, where
 * the body is pinned at its vertical middle (0.5) instead of 0.9, so it is centred on the anchor
 * from TooltipManager.
 */
#region

using UnityEngine;

#endregion

namespace Gui
{
    /// <summary>
    /// Controller of the simple tooltip
    /// </summary>
    public class ViewSimpleTooltip : ViewTooltipBase<ViewConnectorSimpleTooltip>
    {
        public ViewSimpleTooltip(string description)
            : base(
                "GUI/Tooltips/SimpleTooltip",
                GuiUtils.SortLayer.TOOLTIP)
        {
            // connector is already set by the base constructors, which also make a click dispose
            // the tooltip because disposeOnClick keeps its default of true.
            connector.description.text = description;
        }

        public void setDescription(string text)
        {
            connector.description.text = text;
        }

        public override void setPosition(TooltipManager.ETooltipLocation location, Vector3 attachmentPoint)
        {
            // When there is no view, all positioning is skipped.
            if (view != null)
            {
                Vector3 position;
                position = new Vector3();
                // The root goes to the world-space anchor first, so the localPosition shift at the
                // end is applied relative to the anchor.
                view.GetComponent<RectTransform>().position = attachmentPoint;

                RectTransform body = connector.body.GetComponent<RectTransform>();

                // All four edge pieces are switched off first, so after a repeated call with
                // another placement only the newly chosen piece stays visible.
                connector.bottom.SetActive(false);
                connector.top.SetActive(false);
                connector.left.SetActive(false);
                connector.right.SetActive(false);

                // Above placements pin the body's bottom edge to the root and raise the root by
                // the bottom piece's height, for example 20 units for a piece 20 high. A pivot x
                // of 0.5 centres the body, 0.1 lets most of it extend right and 0.9 lets most of
                // it extend left.
                switch (location)
                {
                    case TooltipManager.ETooltipLocation.TOP:
                    {
                        body.anchorMax = new Vector2(0.5f, 0f);
                        body.anchorMin = new Vector2(0.5f, 0f);
                        body.pivot = new Vector2(0.5f, 0f);
                        position.y = connector.bottom.GetComponent<RectTransform>().rect.height;
                        connector.bottom.SetActive(true);
                    }
                        break;
                    case TooltipManager.ETooltipLocation.TOP_RIGHT:
                    {
                        body.anchorMax = new Vector2(0.1f, 0f);
                        body.anchorMin = new Vector2(0.1f, 0f);
                        body.pivot = new Vector2(0.1f, 0f);
                        position.y = connector.bottom.GetComponent<RectTransform>().rect.height;
                        connector.bottom.SetActive(true);
                    }
                        break;
                    case TooltipManager.ETooltipLocation.TOP_LEFT:
                    {
                        body.anchorMax = new Vector2(0.9f, 0f);
                        body.anchorMin = new Vector2(0.9f, 0f);
                        body.pivot = new Vector2(0.9f, 0f);
                        position.y = connector.bottom.GetComponent<RectTransform>().rect.height;
                        connector.bottom.SetActive(true);
                    }
                        break;
                    case TooltipManager.ETooltipLocation.BOTTOM:
                    {
                        body.anchorMax = new Vector2(0.5f, 1f);
                        body.anchorMin = new Vector2(0.5f, 1f);
                        body.pivot = new Vector2(0.5f, 1f);
                        position.y = -connector.top.GetComponent<RectTransform>().rect.height;
                        connector.top.SetActive(true);
                    }
                        break;
                    case TooltipManager.ETooltipLocation.BOTTOM_RIGHT:
                    {
                        // Side placements pin the body at the middle of its left or right edge and
                        // move the root sideways by the left or right piece's width, for example
                        // 16 units right for a piece 16 wide.
                        body.anchorMax = new Vector2(0f, 0.5f);
                        body.anchorMin = new Vector2(0f, 0.5f);
                        body.pivot = new Vector2(0f, 0.5f);
                        position.x = connector.left.GetComponent<RectTransform>().rect.width;
                        connector.left.SetActive(true);
                    }
                        break;
                    case TooltipManager.ETooltipLocation.BOTTOM_LEFT:
                    {
                        body.anchorMax = new Vector2(1f, 0.5f);
                        body.anchorMin = new Vector2(1f, 0.5f);
                        body.pivot = new Vector2(1f, 0.5f);
                        position.x = -connector.right.GetComponent<RectTransform>().rect.width;
                        connector.right.SetActive(true);
                    }
                        break;
                }

                RectTransform r = view.GetComponent<RectTransform>();
                // Only one axis of the offset was set above; the other stays 0.
                r.localPosition = r.localPosition + position;
            }
        }
    }
}
