/*
 * Shows an external event screen and joins the event on the player's behalf. Start takes the event
 * model from the start parameter and builds the view. Each update advances the view, reads mail
 * and, at most once per start, sends a join query while the manager reports the event as neither
 * participating nor preparing. User actions claim a score reward, open the ranking rewards state
 * or request a player profile. The network callbacks refresh the view or push the profile state.
 * Visibility follows freeze, unfreeze, hide and unhide, and finish disposes the view.
 */
using Locations;
using UnityEngine;
using Gui;
using Model;
using ExtEvents;
using ClientConnection;
using ExtEvent = ExtEvents.ExtEvent;

namespace GameStates
{
	class StateExtEvent : LetsHuntState
	{
		public class CustomStartParameter:SimpleStateMachine.StartParameter
		{
			public ExtEvent eventModel;
		}


// ***********************************************************************
		ViewExtEvent view;
		
		private ExtEvent eventModel;
		
		/// <summary>
		/// Set before the join query is sent, so later frames do not send it again while the
		/// manager still reports no participation.
		/// </summary>
		private bool joinSent;
		
// ***********************************************************************
		public StateExtEvent():base()
		{
			background = EGuiBackground.FALLBACK;
			name = "ext_event";
		}
				
		override public void start(SimpleStateMachine.StartParameter parameter)
		{
			base.start(parameter);
			
			joinSent = false;
			
			// The start parameter must be a CustomStartParameter. For any other type the cast
			// yields null and this line throws a NullReferenceException.
			eventModel = (parameter as CustomStartParameter).eventModel;
			
			createUI();
			showUI();
		}
		
		override public void finish()
		{
			disposeUI();
			base.finish();
		}
		
		override public void freeze()
		{
			hideUI();
			base.freeze();	
		}

		override public void unfreeze()
		{
			base.unfreeze();

			showUI();
		}

		override public void hide()
		{
			base.hide();

			hideUI();
		}
		
		override public void unhide()
		{
			showUI();

			base.unhide();
		}
		
		override public void update()
		{
			base.update();
			
			if(view != null)
				view.update();

			var extEventsMngr = GameContext.Get.extEventsManager;
			
			// Refresh mail
			extEventsMngr.readMailIfNecessary();		
			respondToMail();		
			
			if(joinSent == false &&
				extEventsMngr.isParticipating(eventModel.Id) == false && 
				extEventsMngr.isPreparing(eventModel.Id) == false) 
			{
				joinSent = true;
				// onJoinResponse only refreshes the view. The manager's participating and
				// preparing checks decide whether a join is needed.
				Network.AskQuery(new MessageExtEventJoin(eventModel.Id, onJoinResponse));
			}
		}
		
		private void hideUI()
		{
			// Assumes the view exists. It is created in start and set to null only in finish.
			view.visible = false;
		}
		
		private void showUI()
		{
			view.visible = true;
		}
		
		void createUI()
		{	
			view = new ViewExtEvent (eventModel, onUserAction);
		}
		
		void onUserAction(ViewExtEvent.UserAction action)
		{
			// Discard the event if we're processing another one
			if(ShouldAcceptInput() == false) {
				return;
			}

			// Tell the world that we accept user input
			UpdateLastInputTimestamp();

			var extEventsMngr = GameContext.Get.extEventsManager;
			
			// Handle actions
			switch(action.action) 
			{
			case ViewExtEvent.UserAction.EAction.CLAIM_REWARD:
			{
				// The claimed score is passed along and returned to onRewardClaimed, which records
				// it.
				Network.AskQuery(new MessageExtEventClaimReward(action.eventId, action.score, onRewardClaimed));
				break;	
			}			

			case ViewExtEvent.UserAction.EAction.SHOW_RANKING_REWARDS:
			{
				StateExtEventsRewards.StartParameter sp = new StateExtEventsRewards.StartParameter();
				sp.eventModel = extEventsMngr.getModel(action.eventId);
				pushState<StateExtEventsRewards>(sp, false);
				break;
			}

			case ViewExtEvent.UserAction.EAction.PROFILE:
			{
				Network.AskQuery(new MessageRequestPlayerProfile(action.playerId, onReceivePlayerProfile));
				break;
			}

			}
		}
		
		void onJoinResponse(int eventId)
		{
			if(view != null) {
				view.refresh();	
			}
		}

		void onReceivePlayerProfile (PlayerProfile.ClientSidePlayerProfileResponse response)
    	{
	        StateShowPlayerProfile.StateStartParameter sp = new StateShowPlayerProfile.StateStartParameter();
	        sp.profileParameters = response;
	        sp.activeTab = ViewPlayerProfileWindow.EActiveTab.PROFILE;
            this.pushState<StateShowPlayerProfile>(sp, false);
    	}
		
		void onRewardClaimed(int eventId, int score)
		{
			// Check for mail now to validate the received mail
			checkMail(null);

			// The score is added to the event state's received rewards before the view is
			// refreshed.
			GameContext.Get.extEventsManager.getState(eventId).receivedRewards.Add(score);
			
			if(view != null) {
				view.refresh();
				view.refreshScoreRewards();
			}
		}
		
		void disposeUI()
		{
			if(view != null) {
				view.dispose();
				view = null;
			}
		}

		override protected void onClickReturn()
		{
			// Return closes only this state, exposing the state beneath it.
			popCurrentState(false);
		}

		override public bool shouldStateRespondToMail()
		{
			return true;
		}
	}
}
