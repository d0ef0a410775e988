/*
 * Shows a tutorial text box with a title and description, placed on screen by percentages. The
 * constructor passes every argument through the property setters, so empty strings hide their
 * labels and position values become anchors and pivot just as later changes would. The layout
 * rectangle's anchors collapse to a single point. percentX and percentY choose where that point
 * sits in the parent, and pivotX chooses which part of the box rests on it.
 */
using UnityEngine;

namespace Gui
{
    /// <summary>
	/// ViewTutorialTopText is tutorial display window which holds tutor texts.
	/// </summary>
    public class ViewTutorialTopText : ViewBase<ConnectorTutorialTopText>
    {
        public ViewTutorialTopText(string text, string title, float x, float y, float pivotX) : 
            base ("GUI/Tutorial/TutorialTopText", GuiUtils.SortLayer.OVER_MASK)
        {
            this.text = text;
            this.title = title;

            this.percentX = x;
            this.percentY = y;

            this.pivotX = pivotX;
        }

        /// <summary>
        /// Text of tutorial
        /// </summary>
        public string text
        {
            set
            {
                connector.textDescription.text = value;
                connector.textDescription.gameObject.SetActive(!string.IsNullOrEmpty(value));
            }
            get
            {
                return connector.textDescription.text;
            }
        }

        /// <summary>
		/// Text of tutorial title
		/// </summary>
        public string title
        {
            set
            {
                connector.textTitle.text = value;
                connector.textTitle.gameObject.SetActive(!string.IsNullOrEmpty(value));
            }
            get
            {
                return connector.textTitle.text;
            }
        }

        public float percentX
        {
            set {
                // Starting from anchorMax and writing the result to both anchors keeps them
                // identical. For example, 25 sets both x anchors to 0.25 and leaves anchorMin.y
                // equal to anchorMax.y.
                Vector2 v2 = connector.layoutRect.anchorMax;
                v2.x = value * 0.01f;
                connector.layoutRect.anchorMax = v2;
                connector.layoutRect.anchorMin = v2;
            }

            get {
                // The value is read back in percent, so an anchor of 0.25 returns 25.
                return 100 * connector.layoutRect.anchorMax.x;
            }
        }

        public float percentY
        {
            set {
                Vector2 v2 = connector.layoutRect.anchorMax;
                v2.y = value * 0.01f;
                connector.layoutRect.anchorMax = v2;
                connector.layoutRect.anchorMin = v2;
            }

            get {
                return 100 * connector.layoutRect.anchorMax.y;
            }
        }

        /// <summary>
		/// Move content window to left or right by specific percent value
		/// </summary>
        public float pivotX
        {
            set
            {
                Vector2 pivot = connector.layoutRect.pivot;
                // The pivot is the point of the box placed relative to the anchor. 0 is the box's
                // left edge and 100 its right edge; for example, 50 gives 0.5, the horizontal
                // center.
                pivot.x = value * 0.01f;
                connector.layoutRect.pivot = pivot;
            }

            get
            {
                return 100 * connector.layoutRect.pivot.x;
            }
        }
    }
}
