/*
 * Shows the rewards screen for an external event as a state on the game's state stack. start casts
 * its parameter to StartParameter and builds the view from the event model, with onUserAction as
 * the view's callback. freeze, hide and their reverses only toggle the view's visibility around
 * the base calls, and finish disposes the view. The info action pushes the generic info state, and
 * the return button pops this state.
 */
using ExtEvents;
using Gui;
using Model;
using SimpleStateMachine;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;


namespace GameStates
{
	internal class StateExtEventsRewards : LetsHuntState
	{
		/// <summary>
		/// Carries the event whose rewards are shown. Any other parameter type makes the as-cast
		/// yield null, and createView then throws when it reads eventModel.
		/// </summary>
		public class StartParameter : global::SimpleStateMachine.StartParameter
		{
			public global::ExtEvents.ExtEvent eventModel;
		}

		private ViewExtEventRewards view;

		private StartParameter m_startParameters;

		private string m_positionAboveLimit = "1000+";

		public StateExtEventsRewards()
		{
			background = global::Gui.EGuiBackground.FALLBACK;
		}

		public override void start(global::SimpleStateMachine.StartParameter parameter)
		{
			base.start(parameter);
			m_startParameters = parameter as StartParameter;
			createView();
		}

		public override void finish()
		{
			disposeUI();
			base.finish();
		}

		private void createView()
		{
			view = new global::Gui.ViewExtEventRewards(onUserAction, m_startParameters.eventModel);
		}

		public override void freeze()
		{
			view.visible = false;
			base.freeze();
		}

		public override void unfreeze()
		{
			base.unfreeze();
			view.visible = true;
		}

		private void disposeUI()
		{
			if (view != null)
			{
				view.dispose();
				view = null;
			}
		}

		public override void hide()
		{
			base.hide();
			view.visible = false;
		}

		public override void unhide()
		{
			view.visible = true;
			base.unhide();
		}

		protected override void onClickReturn()
		{
			base.onClickReturn();
			popCurrentState(false);
		}

		private void onUserAction(ViewExtEventRewards.UserAction action)
		{
			switch (action.action)
			{
			case ViewExtEventRewards.UserAction.EAction.CLICK_INFO:
				// Opens the shared info window at scroll value 1, keyed by the Events button id.
				// Title and description are left unset.
				pushState<StateGenericInfo>(new GenericInfoParameters
				{
					buttonName = Common.GetText("info.window.button"),
					scrollValue = 1,
					buttonID = "Events"
				});
				break;
			}
		}

		private string convertPositionToString(uint position)
		{
			if (position > 0)
			{
				return position.ToString();
			}
			return m_positionAboveLimit;
		}
	}
}
