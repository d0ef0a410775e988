/*
 * Tutorial arrow view built from the TooltipTutorialArrow prefab. The constructor activates only
 * the child that matches the chosen direction and deactivates the other three.
 */
namespace Gui
{
    using UnityEngine;

    public class ViewTooltipArrowForTutorial : ViewBase<ConnectorTooltipArrowForTutorial>
    {
        public enum EArrowDirection
        {
            UP,
            DOWN,
            LEFT,
            RIGHT
        }

        public ViewTooltipArrowForTutorial(
            EArrowDirection arrowDirection,
            GuiUtils.SortLayer layer = GuiUtils.SortLayer.TOOLTIP,
            bool disposeOnClick = true
        ) : base("GUI/Tutorial/TooltipTutorialArrow", layer)
        {
            connector.up.gameObject.SetActive(arrowDirection == EArrowDirection.UP);
            connector.down.gameObject.SetActive(arrowDirection == EArrowDirection.DOWN);
            connector.left.gameObject.SetActive(arrowDirection == EArrowDirection.LEFT);
            connector.right.gameObject.SetActive(arrowDirection == EArrowDirection.RIGHT);
        }

        /// <summary>
        /// Reads and writes the connector's target directly, and border does the same, so the view
        /// keeps no copy of either.
        /// </summary>
        public RectTransform target
        {
            get { return connector.target; }
            set { connector.target = value; }
        }

        public float border
        {
            get { return connector.border; }
            set { connector.border = value; }
        }
    }
}
