using GameUI;
using UGUI;
using UnityEngine;

namespace InvasiveNotifications
{
	/// <summary>
	/// The invasive notification with a title and a description, as DisplayInvasiveNotification
	/// shows it; dispose takes it off the screen.
	/// </summary>
	internal class UGUI_ViewNotificationWithDescription : UGUI_InvasiveNotificationR, Gui.IViewBase
	{
		public UGUI_ViewNotificationWithDescription()
			: base()
		{
		}

		public void dispose()
		{
			UGUI_Manager.instance.removeWindow(this);
		}
	}
}
