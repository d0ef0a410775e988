/*
 * Shows the list of external events. Start asks the server for event state, and the view is built
 * only when that reply arrives. While the view exists, each update refreshes the slots whenever
 * the player's reward count changes. Choosing an event pushes StateExtEvent with that event's
 * model from the manager.
 */
using System.Collections.Generic;
using Model;
using ClientConnection;
using Gui;
using ExtEvents;
using System.Linq;
using ExtEvent = ExtEvents.ExtEvent;

namespace GameStates
{
	class StateExtEventsList : LetsHuntState
	{
		private ViewExtEventsList view;
		private bool isFinished;
		/// <summary>
		/// The reward count last seen by update; starting at -1 makes the first comparison refresh
		/// the slots unless the count is also -1.
		/// </summary>
		private int lastAvailableRewards = -1;

		public StateExtEventsList():base()
		{
			background = EGuiBackground.FALLBACK;
			name = "ext_events_list";
			takePrevStateScreenshot = true;
		}
		
		public override void start(SimpleStateMachine.StartParameter parameter)
		{
			base.start(parameter);
			isFinished = false;
			
			Network.AskQuery(new MessageExtEventsState(onExtEventsState));
		}
		
		private void onUserAction(ViewExtEventsList.UserAction action)
		{
			ExtEventsManager extEventsManager = GameContext.Get.extEventsManager;
			switch (action.action)
			{
				case ViewExtEventsList.UserAction.EAction.OPEN_EVENT:
					openEventWindow(action.eventId);
					break;
			}
		}
		
		private void openEventWindow(int eventId)
		{
			ExtEventsManager extEventsManager = GameContext.Get.extEventsManager;
			StateExtEvent.CustomStartParameter parameters = new StateExtEvent.CustomStartParameter();
			parameters.eventModel = extEventsManager.getModel(eventId);
			this.pushState<StateExtEvent>(parameters, false);
		}
		
		private void onExtEventsState()
		{
			// The server reply can arrive after finish has run disposeUI, and building the view
			// then would leave it shown with nothing to dispose it.
			if (isFinished)
			{
				return;
			}
			createUI();
			showUI();
			
			ViewStateScreenshot.Get.hide();
		}
		
		public override void finish()
		{
			isFinished = true;
			disposeUI();
			
			base.finish();
		}
		
		public override void freeze()
		{
			hideUI();
			
			base.freeze();
		}

		public override void unfreeze()
		{
			base.unfreeze();
			
			showUI();
		}

		public override void hide()
		{
			base.hide();
			hideUI();
		}
		
		public override void unhide()
		{
			showUI();
			
			base.unhide();
			
			// The view is null until the server reply arrives, so the show, hide and refresh paths
			// all check for it first.
			if (view != null)
			{
				view.refreshSlots();
			}
		}

		public override void update()
		{
			base.update();
			
			if (view != null)
			{
				view.update();
				if (lastAvailableRewards != PlayerInfo.Get.extEventsRewardsNum)
				{
					lastAvailableRewards = PlayerInfo.Get.extEventsRewardsNum;
					view.refreshSlots();
				}
			}

			GameContext.Get.extEventsManager.readMailIfNecessary();
			respondToMail();
		}
		
		private void hideUI()
		{
			if (view != null)
			{
				view.visible = false;
			}
		}
		
		private void showUI()
		{
			if (view != null)
			{
				view.visible = true;
			}
		}

		private void createUI()
		{
			// Setup UI
			List<ExtEvent> eventList = GameContext.Get.extEventsManager.getVisibleSortedEvents();
			view = new ViewExtEventsList(eventList, onUserAction);
			
			// mark displayed events as seen
			Network.AskQuery(new MessageExtEventSeen(eventList.Select(ev => ev.eventId).ToArray()));
			// The highlight is cleared because every visible event has just been reported as seen.
			GameContext.Get.extEventsManager.isIconHighlighted = false;
		}
		
		private void disposeUI()
		{
			if (view != null)
			{
				view.dispose();
				view = null;
			}
		}

		protected override void onClickReturn()
		{
			popCurrentState(false);
		}
	}
}
