using GameUI;
using UGUI;
using UnityEngine;

namespace InvasiveNotifications
{
	/// <summary>
	/// Adds nothing to its base; the type exists so this notification can be told apart by its
	/// class.
	/// </summary>
	internal class UGUI_ViewNotificationWithDescription : UGUI_InvasiveNotificationR
	{
		public UGUI_ViewNotificationWithDescription()
			: base()
		{
		}
	}
}
