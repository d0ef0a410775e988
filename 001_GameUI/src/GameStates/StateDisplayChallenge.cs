/*
 * Shows a location's challenge screen and turns each click into the server request that fits the
 * challenge's current state. start keeps the start parameter, subscribes onGameEvent and builds
 * the ViewChallenge. finish disposes the view and unsubscribes. A challenge update event refreshes
 * the view and restarts gold refreshing. update asks the server for a challenge refresh once the
 * shared deadline passes. When a task can be played, redirectAfterClick unwinds the state stack
 * and pushes the screen for that task's mode.
 */
using UnityEngine;
using System.Collections;

using Locations;
using Missions;
using ClientConnection;
using Model;
using System.Collections.Generic;

using Gui;

using static GameStates.ChooseRegion;

using EChallengeState = ClientConnection.EnumTypes.EChallengeState;
using ETaskMode = ClientConnection.EnumTypes.ETaskMode;
using Task = Missions.Task;

namespace GameStates
{
	public class StateDisplayChallenge : LetsHuntState
	{
		private StartParameterChallenge m_startParameter;
		private ViewChallenge view;

		/// <summary>
		/// Set once a RESTART click sends a paid reactivation rather than the initial one; cleared
		/// when a click arrives while the challenge is ACTIVE.
		/// </summary>
		private bool restartSent = false;

		public StateDisplayChallenge()
		{
			background = EGuiBackground.FALLBACK;
			name = "start_challenge";
			takePrevStateScreenshot = true;
		}

		public override void start(SimpleStateMachine.StartParameter parameter)
		{
			base.start(parameter);
			m_startParameter = parameter as StartParameterChallenge;

			// The listener added here is removed in finish, after the view is disposed.
			GameContext.Get.localGameEvents.addListener(onGameEvent);
			createUI();
		}		

		private void onGameEvent(Model.GameEvent ev)
		{
			// The view is null after finish, so late events are ignored.
			if (view != null) {
				if (ev is GameEvent_ChallengeUpdate) {
					view.refresh(false);
					GameContext.Get.goldpacksModel.startRefreshingGold();
				}
			}
		}

		public override void update()
		{
			base.update();

			view.update();

			// Both values are static and this state only sets the flag, so it sends at most one
			// refresh per deadline unless something else clears the flag.
			if (!Locations.ChallengeState.deadlineRefreshSent && Locations.ChallengeState.deadlineTs < Time.realtimeSinceStartup) {
				Locations.ChallengeState.deadlineRefreshSent = true;
				Network.AskQuery(new MessageChallengeRefresh(null));
			}

			// Mail is only answered while the view has no animation running.
			if (!view.isAnimPlaying())
				respondToMail();
		}

		public override void freeze()
		{
			// The view is hidden before the base freeze; unfreeze undoes this in reverse order,
			// unhiding after the base unfreeze.
			hide();
			base.freeze();
		}

		public override void unfreeze()
		{
			base.unfreeze();
			unhide();
		}

		public override void finish()
		{
			if (view != null)
			{
				view.dispose();
				// Clearing the reference makes onGameEvent, hide and unhide skip the disposed
				// view.
				view = null;
			}
			base.finish();
			GameContext.Get.localGameEvents.removeListener(onGameEvent);
		}

		public override void hide()
		{
			base.hide();
		    if (view != null)
		        view.visible = false;
		}

		public override void unhide()
		{
			if (view != null)
			{
				view.visible = true;
				view.unhide();
			}
			base.unhide();
		}

		public override bool shouldStateRespondToMail()
		{
			return true;
		}

		private void createUI()
		{
			view = new ViewChallenge(m_startParameter.location.Id, onUserAction);

			// The view now covers the screen, so the previous state's screenshot is no longer
			// needed.
			ViewStateScreenshot.Get.hide();
		}

		protected override void onClickReturn()
		{
			Locations.Location rLocation = m_startParameter.location;

			// Leaving in RESTART sends the reactivation with true, the same flag onUserAction uses
			// for a non-paid first request.
			if (rLocation.state.challengeState.state == EChallengeState.RESTART)
			{
				Network.AskQuery(new MessageChallengeReactivateChallenge(rLocation.Id, true));
			}

			popCurrentState(false);
		}

		protected override void onClickContinue()
		{
			popCurrentState(false);
		}

		/// <summary>
		/// Callback for the task reward reply: it always checks mail, and it marks a new challenge
		/// only when the reply has zero or one task.
		/// </summary>
		private void startChallenge(ClientConnection.ChallengeState msg)
		{
			checkMail(null);

			if (msg.tasks.Length > 1)
				return;

			Locations.ChallengeState.newChallenge = true;
		}

		private IEnumerator updateMailboxWithDelay()
		{
			// Waits one second of unscaled time, then checks mail and answers it once the check
			// completes.
			yield return new Utils.WaitUnscaled(1f);
			checkMail((m) => {
				respondToMail();
			});
		}

		private void onUserAction(ViewChallenge.UserAction action)
		{
			// Clicks that ShouldAcceptInput rejects are dropped.
			if (ShouldAcceptInput())
			{
				UpdateLastInputTimestamp();

				Locations.Location rLocation = m_startParameter.location;
				Task rSelectedTask = action.task;

				Locations.ChallengeState cs = rLocation.state.challengeState;
				Debug.Log("State : " + cs.state);

				switch (cs.state)
				{
				    case EChallengeState.PRE_BEFORE_REVEAL:
				        Network.AskQuery(new MessageChallengeRevealTask(rLocation.Id, rSelectedTask.Id));
				        break;

				    case EChallengeState.PRE_BEFORE_TASK_REWARD:
				        Network.AskQuery(new MessageChallengeGetTaskRewards(rLocation.Id, startChallenge));
				        break;

				    case EChallengeState.PRE_REVEALED_INACTIVE:
				        // The activation cost comes from the settings; when the player lacks that
				        // much energy, the buy-energy screen opens and no request is sent.
				        uint cost = (uint)ModelSettings.get.getInt("preChallengeActivationEnergy");
				        if (!PlayerInfo.Get.hasEnergy(cost))
				        {
				            pushState<DisplayBuyEnergy>(new StartParameterDisplayBuyEnergy(false), false);
				        }
				        else
				        {
				            Network.AskQuery(new MessageChallengeActivateTask(rLocation.Id, rSelectedTask.Id));
				        }
				        break;

				    case EChallengeState.PRE_ACTIVE:
				        redirectAfterClick(rSelectedTask);
				        break;

				    case EChallengeState.BEFORE_REVEAL:
				        // On a new challenge the first shield click only clears the flag and
				        // redraws. A challenge click reveals the first task. Walking away skips
				        // the challenge, then refreshes mail after a delay.
				        if (Locations.ChallengeState.newChallenge && action.action == ViewChallenge.UserAction.EAction.SHIELD_CLICK)
				        {
				            Locations.ChallengeState.newChallenge = false;
				            view.refresh(false);
				        }
				        else if (action.action == ViewChallenge.UserAction.EAction.CHALLENGE_CLICK)
				        {
				            Network.AskQuery(new MessageChallengeRevealTask(rLocation.Id, cs.tasks [0].Id));
				        }
				        else if (action.action == ViewChallenge.UserAction.EAction.WALK_AWAY)
				        {
				            Network.AskQuery(new MessageChallengeSkip(rLocation.Id, () => {
				                StartGame.Get.StartCoroutine(updateMailboxWithDelay());
				            }));
				        }
				        break;

				    case EChallengeState.REVEALED_INACTIVE:
				        Network.AskQuery(new MessageChallengeActivateChallenge(rLocation.Id, () => {
				            redirectAfterClick(cs.tasks [0]);
				        }));
				        break;

				    case EChallengeState.ACTIVE:
				        restartSent = false;
				        redirectAfterClick(cs.tasks [0]);
				        break;

				    case EChallengeState.RESTART:
				        // Example: restartSent is false and the action is not RESTART, so onInit
				        // is true. The reactivation is sent with true, gold is not checked, and
				        // restartSent stays false. A RESTART action gives onInit false, so gold is
				        // compared with restartChallengePrice. Too little gold opens the buy-gold
				        // screen. Enough gold sends false and sets restartSent, which makes every
				        // later click paid too.
				        bool onInit = !restartSent && action.action != ViewChallenge.UserAction.EAction.RESTART;

				        uint restartPrice = (uint)ModelSettings.get.getInt("restartChallengePrice");

				        if (!onInit && PlayerInfo.Get.storehouse.getSpecial(SpecialType.GOLD) < restartPrice)
				        {
				            pushState<StateDisplayBuyGold>(null, false);
				        }
				        else
				        {
				            Network.AskQuery(new MessageChallengeReactivateChallenge(rLocation.Id, onInit));
				            restartSent = !onInit;
				        }
				        break;

				    case EChallengeState.BEFORE_MILESTONE_REWARD:
				            // The flag is set before the request, so the view knows a milestone
				            // reward is pending until mail arrives.
				            view.waitingForMilestoneReward = true;
				            Network.AskQuery(new MessageChallengeGetMilestoneRewards(rLocation.Id, () => { checkMail(null); }));
				        break;
				}
			}
		}

		/// <summary>
		/// Hunt modes unwind to StateChoosePlayMode and push a hunt start screen with the challenge
		/// as task source. A duel first records a return path. A licence task pushes weapon
		/// upgrades on top without unwinding. Any other mode does nothing.
		/// </summary>
		private void redirectAfterClick(Task task)
		{
			switch (task.taskMode)
			{
				case ETaskMode.FREEHUNT:
				case ETaskMode.ENCOUNTER:
				case ETaskMode.BOSS:

					popStatesUntil<StateChoosePlayMode>(false);

					pushState<StateDisplayFHStart>(new StartParameterHuntStart() { 
						location = m_startParameter.location, 
						taskSource = ClientConnection.EnumTypes.ETaskSource.CHALLENGE
					}, false);					

					break;
				case ETaskMode.RUNHUNT:

					popStatesUntil<StateChoosePlayMode>(false);

					pushState<StateDisplayRHStart>(new StartParameterHuntStart() { 
						location = m_startParameter.location, 
						taskSource = ClientConnection.EnumTypes.ETaskSource.CHALLENGE
					}, false);


					break;
				case ETaskMode.DUEL:
					
					// finalState matches this state's name set in the constructor, so the path
					// leads back to this screen after the duel.
					StateDuelFinished.pathToReturnTo = new GoToRegAndLocParameters()
					{
						region = m_startParameter.location.Region,
						location = m_startParameter.location,
						mode = ClientConnection.EnumTypes.GameMode.MISSION,
						finalState = "start_challenge"
					};

					popStatesUntil<ChooseRegion>(false);
					this.pushState<StateJoinDuel>(null, false);
					break;
				case ETaskMode.LICENCE:
					
					StartParameterDisplayWeaponUpgrade parameterWeaponUpgrades = new StartParameterDisplayWeaponUpgrade();
					parameterWeaponUpgrades.region = m_startParameter.location.Region;
					parameterWeaponUpgrades.equipToSlot = true;
					parameterWeaponUpgrades.allowChangingRegions = false;
					parameterWeaponUpgrades.showPerkUpgrades = true;
					pushState<DisplayWeaponUpgrades>(parameterWeaponUpgrades, false);
					
					break;
			}
		}
	}
}
