/*
 * View for one task header. The constructor sets the mission icon. refresh fills the count, title,
 * animal image and panel visibility from the task, and switches to an accomplished layout once the
 * required actions are met. Each animation method installs a callback before firing its trigger.
 * When the animation calls back, the header marks animationFinished, which ViewGameHud's task
 * filter reads, and reports a HudAction. These methods invoke onHudAction, so a header built
 * without one must not run them.
 */
using System;
using UnityEngine;
using Model;
using Locations;
using Missions;
using Animals;
using static GuiUtils;

namespace Gui
{
	public class ViewTaskHeader : Gui.ViewBase<ViewConnectorTaskHeader>
	{
		private Action<ViewGameHud.HudAction> onHudAction;
		/// <summary>
		/// Becomes true only through an animation callback; until then ViewGameHud keeps non-active
		/// tasks visible.
		/// </summary>
		public bool animationFinished;

		public ViewTaskHeader(string prefabPath, SortLayer sortLayer = SortLayer.MAIN, Transform parentTransform = null, Action<ViewGameHud.HudAction> onHudAction = null)
			: base(prefabPath, sortLayer, parentTransform)
		{
			this.onHudAction = onHudAction;
			connector.adventureIcon.sprite = GameModeDescription.getMissionIcon(ActiveLocation.Get.Location);
		}

		public override void dispose()
		{
			base.dispose();
		}

		public void startBulletTimeSuccessAnimation()
		{
			// Replaces any earlier callback, so only the latest animation's end is reported.
			connector.animationCallback.callback = (string _) =>
			{
				animationFinished = true;
				onHudAction(ViewGameHud.HudAction.SUCCESS_ANIM_END);
			};
			connector.animator.SetTrigger("BulletTime");
		}

		public void startSuccessAnimation()
		{
			connector.animationCallback.callback = (string _) =>
			{
				animationFinished = true;
				onHudAction(ViewGameHud.HudAction.SUCCESS_ANIM_END);
			};
			connector.animator.SetTrigger("Success");
		}

		public void startFailureAnimation()
		{
			connector.animationCallback.callback = (string _) =>
			{
				animationFinished = true;
				onHudAction(ViewGameHud.HudAction.FAILURE_ANIM_END);
			};
			connector.animator.SetTrigger("Failure");
		}

		public void refresh(Task task)
		{
			Location location = ActiveLocation.Get.Location;
			Adventure adventure = location.adventure;
			ChallengeState challenge = location.getChallenge();
			// Main status here covers the adventure's active or last accomplished task and the
			// challenge's active or revealed task.
			bool isMainTask = (adventure != null && (adventure.activeTask == task || adventure.lastAccomplishedTask == task)) ||
				(challenge != null && (challenge.getActiveTask() == task || challenge.getRevealedTask() == task));

			// The NamedUI is added once, so the name chosen on the first refresh stays for the
			// life of this header.
			NamedUI namedUI = connector.background.GetComponent<NamedUI>();
			if (namedUI == null)
			{
				namedUI = connector.background.AddComponent<NamedUI>();
				namedUI.customName = isMainTask ? "ui_adventure_task" : "ui_fh_task";
			}

			connector.adventureIconBg.SetActive(isMainTask);

			string countText = string.Format("{0} / {1}", task.ActionsAccomplished, task.ActionsRequired);
			// Both text copies are updated together, and only when the first differs.
			if (string.Compare(connector.taskCount1.text, countText) != 0)
			{
				connector.taskCount1.text = countText;
				connector.taskCount2.text = countText;
			}

			if (string.Compare(connector.taskTitle1.text, task.ColoredName) != 0)
			{
				connector.taskTitle1.text = task.ColoredName;
				connector.taskTitle2.text = task.ColoredName;
			}

			Animal animal = task.getRepresentativeAnimal();
			connector.animalImage.gameObject.SetActive(animal != null);
			connector.animalImage.bundle = animal;
			connector.gap.SetActive(!isMainTask && animal == null);
			connector.counterPanel.gameObject.SetActive(task == null || !task.uninterrupted);

			// Only prefabs that provide an ok object get the accomplished layout. Example: 5 of 5
			// shows ok, swaps the title for the accomplished text, hides counts and animal, and
			// shows the gap for non-main tasks.
			if (connector.ok != null)
			{
				if (task.ActionsAccomplished >= task.ActionsRequired)
				{
					connector.ok.gameObject.SetActive(true);
					connector.taskTitle1.text = Common.GetText("task.header.accomplished");
					connector.taskCount1.gameObject.SetActive(false);
					connector.taskCount2.gameObject.SetActive(false);
					connector.animalImage.gameObject.SetActive(false);
					connector.gap.SetActive(!isMainTask);
				}
				else
				{
					connector.ok.gameObject.SetActive(false);
					connector.taskCount1.gameObject.SetActive(true);
					connector.taskCount2.gameObject.SetActive(true);
				}
			}
		}
	}
}
