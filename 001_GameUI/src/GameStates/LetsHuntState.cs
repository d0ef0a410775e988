using System;
using System.Collections.Generic;

namespace GameStates
{
	///<description>
	/// Base state for main game mode. Contains action bar implementation matching design,
	/// which is common for nearly all game states. Also containes common implementations for 
	/// custom camera management.
	///</description>
	///<seealso cref="StateScreenshotable"/>
	public abstract class LetsHuntState : StateScreenshotable
	{
	    /// <summary>
	    /// Stamp in seconds of real time since startup, so debouncing keeps working while the game
	    /// is paused or time-scaled.
	    /// </summary>
	    private float timeOfLastPress = 0.0f;   //Last time any button on topbar was pressed.

		protected int   m_numUpdates = 0; ///<param name="m_numUpdates"><para>number of updates</para></param>

	    public int numUpdates { get { return m_numUpdates; } }

		protected bool   m_showInvasiveNotifications = true;
		public string localizedPhraseForReturnButton = "top.bar.button.return";
		protected Gui.EGuiBackground background = Gui.EGuiBackground.IGNORE;
		       Sounds.Sound lastAnimationSound = null;

		/// <summary>
		/// Overwritten in start from settings; this value only applies before the first start.
		/// </summary>
		private float inputLockWaitTimeInSec = 0.1f;
		
		///<summary>
		/// Updates last input timestamp to current time. Results to 
		/// prevention of input handling, if last input was recently 
		/// processed. User might not want to repeate input, just because
		/// game was too slow to process actual input.
		///</summary>
		public void UpdateLastInputTimestamp()
		{
            timeOfLastPress = UnityEngine.Time.realtimeSinceStartup;
		}
			
		///<summary>
		/// Evaluates whether to start to respond to user input, or not,
		/// because too noob or weak HW is not able to catch up.
		///</summary> 
		protected bool ShouldAcceptInput()
		{
            // Strict comparison: with the 0.1 s default, a press at 10.00 s blocks input until
            // just after 10.10 s.
            return (timeOfLastPress + inputLockWaitTimeInSec) < UnityEngine.Time.realtimeSinceStartup;
		}

		protected void releaseInputBlockade()
		{
			// Zero puts the last press at startup, so the next check passes once the wait time has
			// elapsed since launch.
			timeOfLastPress = 0;
		}

		#region State methods
		///<summary>
		/// see: <see cref="GameStates.StateScreenshotable.start"/>
		///</summary>
        public override void start(SimpleStateMachine.StartParameter parameter)
		{
			m_numUpdates = 0;
			// Read on every start so a changed setting applies the next time the state is entered.
			inputLockWaitTimeInSec = Model.ModelSettings.@get.getFloat("inputLockWaitTimeInSec", 0.1f);
			
			updateLetsHuntUI();
			LetsHuntGUI.Get.useMouseLook		= usesMouseLook();
			LetsHuntGUI.Get.Paused				= doesStatePausesTheGame();

			LetsHuntGUI.Get.onLostFocus			= onLostFocus;
			// Subscribed with += here and removed with -= in finish; a start without a matching
			// finish leaves two handlers, so each top bar press would be handled twice.
			Gui.ViewTopBar.Get.actionListener	+= onTopBarAction;
			Gui.ViewTopBar.Get.localizedPhraseForReturnButton = localizedPhraseForReturnButton;
			updateBackground();
		}

		public bool isStateMachineCommandEmpty()
		{
			return m_state_machine.numPendingCommands() == 0;
		}

		public void popCurrentState(bool permanent = false)
		{
			m_state_machine.dispatchTransition(null, SimpleStateMachine.StateMachine.ECommandMode.POP, null, permanent);
		}
		
		public void popStatesUntil<T> (bool permanent = false) where T : SimpleStateMachine.State
		{
			m_state_machine.dispatchTransition(typeof(T), SimpleStateMachine.StateMachine.ECommandMode.POP, null, permanent);
		}
		
		public void pushState<T> (SimpleStateMachine.StartParameter parameter = null, bool permanent = false) where T : SimpleStateMachine.State
		{
			m_state_machine.dispatchTransition(typeof(T), SimpleStateMachine.StateMachine.ECommandMode.PUSH, parameter, permanent);
		}
		
		public void setState<T> (SimpleStateMachine.StartParameter parameter = null, bool permanent = false) where T : SimpleStateMachine.State
		{
			m_state_machine.dispatchTransition(typeof(T), SimpleStateMachine.StateMachine.ECommandMode.SET, parameter, permanent);
		}

		public bool updateInvasiveNotifications()
		{
			if (InvasiveNotifications.InvasiveNotificationsQueue.Get.needToShowNotification())
            {
				pushState<DisplayInvasiveNotification>();
				return true;
			}
			else return false;
		}

		public override void update()
		{
			m_numUpdates++;

			// Popups only open when no transition is queued and nothing holds the auto-display
			// lock; pushing during a pending command would stack states out of order.
			if (m_showInvasiveNotifications && m_state_machine.isEmptyCommandsQueue ()
				&& Model.GameContext.Get.lockPopupsAutoDisplay == 0)
			{
				// The social interaction only runs when no notification was pushed this frame, so
				// the two never compete for the screen.
				bool inotifyPushed = updateInvasiveNotifications();
				//only one try to perform social interaction at single state show.
				if (!inotifyPushed && SocialConnection.SocialApi.Instance.requiresInteractionWithUser())
				{
					//here sometimes we hide action bar and show login button on top of it but it is not shown then printed back.
					//does not matter theoretically as we exit screen by this.
					SocialConnection.SocialApi.Instance.performInteractionWithUser();
				}
			}

			var topBar = Gui.ViewTopBar.Get;
			if (topBar.visible)
			{
				//might come from other states
				topBar.subscriptionIconVisible = ( Model.Subscription.currentActive != null && Model.Subscription.currentActive.isActive() && Model.Subscription.currentActive.timeToNextPayout() == 0);
				topBar.update();
			}
		}

		public override void finish()
		{
            Gui.ViewTopBar.Get.actionListener -= onTopBarAction;
			hideLetsHuntUI();
		}

		public override void freeze()
		{
			hideLetsHuntUI();
		}

		protected virtual void updateBackground()
		{
			// IGNORE has no case, so the background is left as the previous state set it.
			switch(background)
			{
				case Gui.EGuiBackground.FALLBACK:
					Gui.HandleToCurrentLocationGUIBackground.showFallbackBackground();
					Gui.HandleToCurrentLocationGUIBackground.hideLocationBackground();
					break;
				case Gui.EGuiBackground.LOCATION:
					Gui.HandleToCurrentLocationGUIBackground.hideFallbackBackground();
					Gui.HandleToCurrentLocationGUIBackground.showLocationBackground();
					break;
				case Gui.EGuiBackground.NONE:
					Gui.HandleToCurrentLocationGUIBackground.hideFallbackBackground();
					Gui.HandleToCurrentLocationGUIBackground.hideLocationBackground();
					break;
			}
		}

		public override void unfreeze()
		{
			// Reset on unfreeze as well as start, so update counts restart each time the state is
			// shown again.
			m_numUpdates = 0;
			LetsHuntGUI.Get.useMouseLook = usesMouseLook();
			LetsHuntGUI.Get.Paused = doesStatePausesTheGame();
			updateLetsHuntUI();
			updateBackground();
		}

		protected void updateLetsHuntUI()
		{
			if (isTopbarOn())
			{
				Gui.ViewTopBar.Get.visible = true;
				Gui.ViewTopBar.Get.localizedPhraseForReturnButton = localizedPhraseForReturnButton;
				Gui.ViewTopBar.Get.enabledButtonReturn = returnButtonEnabled();
			}
			else
			{
				Gui.ViewTopBar.Get.visible = false;
			}
		}
		
		private void hideLetsHuntUI()
		{
			Gui.ViewTopBar.Get.visible = false;
		}

		public override void unhide()
		{
			updateBackground();
		}

		#endregion

		#region LetsHuntState methods

		protected virtual void onLostFocus()
		{

		}

		protected virtual bool usesMouseLook()
		{
			return true;
		}

		protected virtual bool doesStatePausesTheGame()
		{
			return true;
		}

		protected virtual bool isTopbarOn()
		{
			return true;
		}

		protected virtual bool returnButtonEnabled()
		{
			return true;
		}

		///<summary>
		/// Callback used when user pressed any button on topbar.
		///</summary> 
		private void onTopBarAction( Gui.ViewTopBar.Action action )
		{
			// Frozen states ignore top bar actions, so only the active state responds even though
			// every started state stays subscribed.
			if (!isFrozen() && ShouldAcceptInput() )
			{
				// Stamped before the action runs, so a repeated tap inside the wait time is
				// dropped even if the action opens a popup.
				UpdateLastInputTimestamp();
				switch ( action.action )
				{
				    case Gui.ViewTopBar.Action.EAction.ADD_ENERGY:
						Model.GameContext.Get.localGameEvents.dispatchEvent(new Model.GameEvent_TopBarClick());
				    	// The buy energy popup only opens while energy is below the configured
				    	// maximum, and not over the options, leave confirm or chest popups.
				    	if(Model.ModelSettings.@get.getInt("energyMax") > Model.PlayerInfo.Get.storehouse.getSpecial(Model.SpecialType.ENERGY) &&
				           m_state_machine.getCurrentState().GetType()!=typeof(GameStates.DisplayMiniGameOptions)&&
				           m_state_machine.getCurrentState().GetType()!=typeof(GameStates.DisplayLeaveConfirmPopup)&&
				           m_state_machine.getCurrentState().GetType()!=typeof(GameStates.DisplayOpenChest))
                            pushState<DisplayBuyEnergy>(new StartParameterDisplayBuyEnergy(true));
				        break;
				    case Gui.ViewTopBar.Action.EAction.ADD_NOTES:
						Model.GameContext.Get.localGameEvents.dispatchEvent(new Model.GameEvent_TopBarClick());
				        // Gold and silver popups replace each other instead of stacking: an open
				        // silver popup is popped before gold is pushed.
				        if (m_state_machine.getCurrentState().GetType() == typeof(GameStates.StateDisplayBuySilver))
				            popCurrentState();
						// This check runs against the current state after the pop; whether the pop
						// has already taken effect depends on how the state machine handles queued
						// commands.
						if (m_state_machine.getCurrentState().GetType()!=typeof(GameStates.DisplayMiniGameOptions)&&
				           m_state_machine.getCurrentState().GetType()!=typeof(GameStates.DisplayLeaveConfirmPopup)&&
				            m_state_machine.getCurrentState().GetType()!=typeof(GameStates.StateDisplayBuyGold) &&
				            m_state_machine.getCurrentState().GetType()!=typeof(GameStates.DisplayOpenChest))
                            pushState<StateDisplayBuyGold>(new StartParameterStateDisplayBuyGold());
											
				        break;
				    case Gui.ViewTopBar.Action.EAction.ADD_SILVER:
						Model.GameContext.Get.localGameEvents.dispatchEvent(new Model.GameEvent_TopBarClick());
				        // Mirrors the gold case: an open gold popup is popped before silver is
				        // pushed.
				        if (m_state_machine.getCurrentState().GetType() == typeof(GameStates.StateDisplayBuyGold))
				            popCurrentState();
						if (m_state_machine.getCurrentState().GetType()!=typeof(GameStates.DisplayMiniGameOptions)&&
				           m_state_machine.getCurrentState().GetType()!=typeof(GameStates.DisplayLeaveConfirmPopup)&&
				            m_state_machine.getCurrentState().GetType()!=typeof(GameStates.StateDisplayBuySilver) &&
				            m_state_machine.getCurrentState().GetType()!=typeof(GameStates.DisplayOpenChest))
                            pushState<StateDisplayBuySilver>();
				        break;
					case Gui.ViewTopBar.Action.EAction.BACK:
						/*
						 * Do not allow pressing return button while state machine is still executing some command.
						 * Suffers from potential problem if any state passes through itself avoiding freezing... 
						 * i.e. nothing does till end of frame.
						 */
						if (isStateMachineCommandEmpty())
						{
							Model.GameContext.Get.localGameEvents.dispatchEvent(new Model.GameEvent_TopBarClick());
							onClickReturn();
						}
						break;
				    case Gui.ViewTopBar.Action.EAction.FULLSCREEN:
				    	// Toggling fullscreen sends no click event, unlike the other actions.
				    	LetsHuntGUI.fullScreen = !LetsHuntGUI.fullScreen;
				    	break;
					case Gui.ViewTopBar.Action.EAction.OPTIONS:
						Model.GameContext.Get.localGameEvents.dispatchEvent(new Model.GameEvent_TopBarClick());
						optionsBtnPressed();
						break;
				}
			}
		}

		protected virtual bool forbidGoToOptions()
		{
			return false;
		}
		
		///<summary>
		/// Callback used when options button was pressed.
		///</summary> 
		protected virtual void optionsBtnPressed()
		{
			// Repeats the frozen check because overrides or other callers can reach this without
			// going through onTopBarAction.
			if (isFrozen() || forbidGoToOptions())
				return;
			pushState<StateDisplayGameSettings>();
		}
			
		///<summary>
		/// Callback used when exit button was pressed.
		///</summary> 
		protected virtual void onClickReturn()
		{

		}
		
		///<summary>
		/// Callback used when mission completed dialog triggers continue.
		///</summary> 
		protected virtual void onClickContinue()
		{
			
		}
		
		///<summary>
		/// Callback used when player has request to invite social friends via e-mail.
		///</summary> 
		protected virtual void onClickInvite()
		{
			// The player's friends, as the server registered them, all chosen at first; the chosen
			// ones are handed on to be invited.
			var friends = new List<SocialConnection.SocialProfile>();
			foreach (var friend in Model.Profile.Friends.Values)
				if (friend.social != null)
					friends.Add(friend.social);
			pushState<StateMultiFriendSelector>(new StartParameterMultiFriendSelector
			{
				title = Model.Common.GetText("invite.friends.title"),
				text = Model.Common.GetText("invite.friends.description"),
				button = Model.Common.GetText("invite.friends.button"),
				friends = friends,
				howManySelectAtStart = -1,
				listenerOnShare = sendNextInvitableFriendsInvitations,
				closeAfterShare = true
			});
		}

		#endregion

		private void sendNextInvitableFriendsInvitations(List<SocialConnection.SocialProfile> socialInvitationsLeftToSend)
		{
			//do nothing in base state
		}

		void onInvitableFriendsInviteSuccess(int count, List<SocialConnection.SocialProfile> socialInvitationsLeftToSend)
		{
			Log.Info ("Invite successfully send to " + count + " people. ");
			// Sends invitations batch by batch; the current state is popped only once the list is
			// empty.
			if (socialInvitationsLeftToSend.Count > 0)
			{
				sendNextInvitableFriendsInvitations(socialInvitationsLeftToSend);
			}
			else
			{
				popCurrentState();
			}
		}
		
		private void playAnimationSound( Sounds.GUISound guiSound )
		{
			// Only one animation sound plays at a time; the previous one is force-stopped first.
			if( lastAnimationSound != null )
				Sounds.SoundsManager.Get.forceStop( lastAnimationSound );
			
			lastAnimationSound = Sounds.SoundsManager.Get.playGUISound( guiSound );
		}

		protected void checkMail(Mailbox.PlayerMailbox.OnMailReceived onReceived = null)
		{
			Model.GameContext.Get.mailbox.readMail(onReceived);
		}

		public virtual bool shouldStateRespondToMail()
		{
			return false; //override in state to react on new mail
		}
		
		protected bool respondToMail()
		{
			// Mail is only handled by states that override shouldStateRespondToMail to return
			// true.
			if(!shouldStateRespondToMail())
				return false;
			
			return Model.GameContext.Get.mailboxResponder.respondToMail(this);
		}

	}//LetsHuntState
}
