/*
 * Generic base for tooltip controllers whose connectors derive from ViewConnectorTooltipBase. The
 * constructor loads the prefab on the given layer and, by default, makes a click on the tooltip
 * dispose it. setPosition places the root at the world-space anchor, shows only the edge piece
 * that faces the target, anchors the body against it and moves the root by that piece's size.
 */
#region

using UnityEngine;

#endregion

namespace Gui
{
    /// <summary>
    /// Base controller of the tooltips
    /// </summary>
    public class ViewTooltipBase<T> : ViewBase<T>, ITooltip where T : ViewConnectorTooltipBase
    {
        public ViewTooltipBase(string prefabPath, GuiUtils.SortLayer layer, bool disposeOnClick = true)
            : base(prefabPath, layer)
        {
            if (disposeOnClick)
            {
                // The connector's OnPointerClick runs clickAction, so a click disposes this view.
                // When disposeOnClick is false, clickAction is not assigned here.
                connector.clickAction = dispose;
            }
        }

        public virtual void setPosition(TooltipManager.ETooltipLocation location, Vector3 attachmentPoint)
        {
            Vector3 position;
            position = new Vector3();
            view.GetComponent<RectTransform>().position = attachmentPoint;

            RectTransform body = connector.body.GetComponent<RectTransform>();

            // Resetting all four pieces leaves only the piece chosen below active, even on
            // repeated calls with another placement.
            connector.bottom.SetActive(false);
            connector.top.SetActive(false);
            connector.left.SetActive(false);
            connector.right.SetActive(false);

            // Above placements sit the body's bottom edge on the root at 50% (TOP), 10%
            // (TOP_RIGHT) or 90% (TOP_LEFT) of its width, and raise the root by the bottom piece's
            // height.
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
                // Side placements pin the body 90% of the way up its left or right edge, so most
                // of it hangs below the anchor, and move the root sideways by the width of the
                // left or right piece.
                case TooltipManager.ETooltipLocation.BOTTOM_RIGHT:
                {
                    body.anchorMax = new Vector2(0f, 0.9f);
                    body.anchorMin = new Vector2(0f, 0.9f);
                    body.pivot = new Vector2(0f, 0.9f);
                    position.x = connector.left.GetComponent<RectTransform>().rect.width;
                    connector.left.SetActive(true);
                }
                    break;
                case TooltipManager.ETooltipLocation.BOTTOM_LEFT:
                {
                    body.anchorMax = new Vector2(1f, 0.9f);
                    body.anchorMin = new Vector2(1f, 0.9f);
                    body.pivot = new Vector2(1f, 0.9f);
                    position.x = -connector.right.GetComponent<RectTransform>().rect.width;
                    connector.right.SetActive(true);
                }
                    break;
            }

            RectTransform r = view.GetComponent<RectTransform>();
            r.localPosition = r.localPosition + position;
        }
    }
}
