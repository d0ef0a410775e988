/*
 * Shows one task of a location's challenge as a card, reusing the adventure task card from its
 * base class. The challenge state is looked up again from the location dictionary by id each time
 * it is needed. init chooses how the base fills the card from the task state and from whether this
 * task is the challenge's revealed task.
 */
using ClientConnection;
using Missions;
using System;
using UnityEngine;
using UnityEngine.UI;
using Task = Missions.Task;

namespace Gui
{
	public class ViewChallengeTask : ViewAdventureTask
	{
		private int locationId;

		public ViewChallengeTask(GameObject instance, int locationId, Task task, ViewAdventureTask.OnClick onClick, Action doneAnimating) : base(instance, null, onClick, doneAnimating)
		{
			// A lambda, so the prize check reads the challenge state when it is called rather than
			// the state at construction.
			this.hasPrizesToCollect = (() => this.getChallenge().hasRewardsToCollect());
			this.locationId = locationId;
			this.task = task;
			// Existing listeners are removed first, so buttonClicked is the only handler on the
			// card back.
			connector.cardBackButton.onClick.RemoveAllListeners();
			connector.cardBackButton.onClick.AddListener(new UnityEngine.Events.UnityAction(this.buttonClicked));
			connector.debugSkipButton.gameObject.SetActive(false);
		}

		private Locations.ChallengeState getChallenge()
		{
			return Locations.Location.Dictionary[this.locationId].state.challengeState;
		}

		protected override void init()
		{
			this.connector.cardIcon.sprite = this.getSprite();
			this.connector.cornerIcon.sprite = this.getSprite();
			Locations.ChallengeState challenge = this.getChallenge();
			// Only accomplished tasks that are not the revealed one are grayed; the revealed task
			// keeps its colour even once accomplished.
			this.grayscale = (this.task.state == ClientConnection.EnumTypes.MissionNodeState.ACCOMPLISHED && this.task.Id != challenge.revealedTaskId);
			if (this.task.state == ClientConnection.EnumTypes.MissionNodeState.UNACCOMPLISHED)
			{
				if (challenge.revealedTaskId == this.task.Id)
				{
					// A revealed but unaccomplished task shows the activation energy from model
					// settings and the activate label; any other unaccomplished task is filled as
					// an upcoming one.
					int @int = Model.ModelSettings.get.getInt("preChallengeActivationEnergy");
					base.fillCurrentTask(@int);
					this.connector.buttonText.text = Model.Common.GetText("challenge.activate", null);
				}
				else
				{
					base.fillNextTask();
				}
			}
			else if (this.task.state == ClientConnection.EnumTypes.MissionNodeState.ACTIVE)
			{
				base.fillCurrentTask(0);
			}
			else if (this.task.state == ClientConnection.EnumTypes.MissionNodeState.ACCOMPLISHED)
			{
				if (this.task.Id == challenge.revealedTaskId)
				{
					base.fillCurrentTask(0);
				}
				else
				{
					base.fillPreviousTask();
				}
			}
		}
	}
}
