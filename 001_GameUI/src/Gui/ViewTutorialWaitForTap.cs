using UnityEngine;
using UnityEngine.UI;
using Gui;

namespace Gui
{
	/// <summary>
	/// View which make connection with world
	/// </summary>
	public class ViewTutorialWaitForTap : ViewBase<ConnectorTutorialWaitForTap>
	{
		/// <summary>
		/// Create wait for tap which reacts on OnTap by clickActionListener
		/// </summary>
        /// <param name="clickThrough">should raycast pass through blend mask and hit tutorial targets</param>
		public ViewTutorialWaitForTap(ConnectorTutorialWaitForTap.OnClickAction listener, bool clickThrough) : 
			base ("GUI/Tutorial/TutorialWaitForTap", GuiUtils.SortLayer.MASK)
		{
			// Set before the listener; neither is read until the first click.
			connector.m_clickThrough = clickThrough;
			connector.clickActionListener = listener;
        }
	}
}
