using UnityEngine;
using UnityEngine.UI;

namespace Gui
{
	/// <summary>
	/// Tool used to create GUI panels with fixed aspect ratio. All is needed to add this
	/// component to element. Width of the canvas dictates the height of the panel.
	/// </summary>
	public class GuiPreserveAspect : MonoBehaviour, ILayoutElement
	{
		/// <summary>
		/// Width divided by height; e.g. a canvas width of 1080 with aspect 2 gives a preferred
		/// height of 540. Zero gives an infinite height.
		/// </summary>
		public float aspect;

		// ILayout implementation.
		public float preferredHeight { get { return GuiUtils.canvasRectTransform.GetWidth() / aspect; } }

		/// <summary>
		/// -1 leaves these unset for the layout system, so only preferredHeight takes effect.
		/// </summary>
		public float minWidth { get { return -1; } }
		public float preferredWidth { get { return -1; } }
		public float flexibleWidth { get { return -1; } }
		public float minHeight { get { return -1; } }
		public float flexibleHeight { get { return -1; } }
		public int layoutPriority { get { return -1; } }

		public void CalculateLayoutInputHorizontal() { }
		public void CalculateLayoutInputVertical() { }
	}
}
