/*
 * Shows the bullet-time HUD: its button calls BulletTimeRun's speedup. When a task is given, a
 * task header is built at the connector's anchor, refreshed with the task and started on its
 * success animation.
 */
using Gui;
using UnityEngine;
using UnityEngine.UI;

namespace Gui
{
	public class ViewBulletTimeHud : ViewBase<ViewConnectorBulletTimeHud>
	{
		public ViewBulletTimeHud(Missions.Task task, System.Action<ViewGameHud.HudAction> onHudAction)
			: base("GUI/BulletTimeHud/BulletTimeHud")
		{
			connector.button.onClick.AddListener(buttonClick);

			if (task != null)
			{
				var taskHeaderView = new ViewTaskHeader("GUI/GameHud/FHTaskHeader", GuiUtils.SortLayer.MAIN, connector.taskHeaderPosition, onHudAction);
				taskHeaderView.refresh(task);
				taskHeaderView.startBulletTimeSuccessAnimation();
			}
		}

		void buttonClick()
		{
			BulletTimeRun.Get.speedup();
		}
	}
}
