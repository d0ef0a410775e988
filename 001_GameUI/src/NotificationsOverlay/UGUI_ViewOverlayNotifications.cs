/*
 * Vertical box that sizes itself to wrap its children in both directions.
 */
using UnityEngine;
using UGUI;

namespace NotificationsOverlay
{
	public class UGUI_ViewOverlayNotifications : UGUI_VBox
	{
		public UGUI_ViewOverlayNotifications() : base()
		{
			width_mode = ESizeMode.eWrap;
			height_mode = ESizeMode.eWrap;

		}
	}
}
