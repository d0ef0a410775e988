/*
 * Asks the player whether to leave a duel or stay in it, and forwards the choice to callbacks from
 * StartParameterLeaveDuelPopup. The view's leave button and the return button both go to
 * exitToMap, while its stay button and the options button go to onClickBackToGame. Each of these
 * pops this popup first and then invokes its callback if one is set. The top bar is off while the
 * popup is shown.
 */
using Gui;
using SimpleStateMachine;
using UnityEngine.Events;

namespace GameStates
{
	public class StartParameterLeaveDuelPopup : StartParameter
	{
		public delegate void OnUserAction();

		public OnUserAction onStay;

		public OnUserAction onLeave;
	}

	public class StateLeaveDuelPopup : LetsHuntState
	{
		private StartParameterLeaveDuelPopup m_startParameter;

		private ViewLeaveDuelPopup m_view;

		public override void start(global::SimpleStateMachine.StartParameter parameter)
		{
			base.start(parameter);
			m_startParameter = parameter as StartParameterLeaveDuelPopup;
			createUI();
			showUI();
		}

		protected override bool isTopbarOn()
		{
			return false;
		}

		public override void update()
		{
			base.update();
		}

		public override void finish()
		{
			hideUI();
			destroyUI();
			base.finish();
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
		}

		private void createUI()
		{
			m_view = new ViewLeaveDuelPopup();
			m_view.addLeaveButtonLister(onClickReturn);
			m_view.addStayButtonListener(onClickBackToGame);
		}

		private void destroyUI()
		{
			if (m_view != null)
			{
				m_view.dispose();
				m_view = null;
			}
		}

		private void showUI()
		{
			m_view.visible = true;
		}

		private void hideUI()
		{
			m_view.visible = false;
		}

		protected override void onClickReturn()
		{
			exitToMap();
		}

		protected override void optionsBtnPressed()
		{
			onClickBackToGame();
		}

		/// <summary>
		/// Because the pop comes before the callback, onStay runs with this popup already off the
		/// stack. A null callback just closes the popup.
		/// </summary>
		private void onClickBackToGame()
		{
			popCurrentState(false);
			if (m_startParameter.onStay != null)
			{
				m_startParameter.onStay();
			}
		}

		private void exitToMap()
		{
			popCurrentState(false);
			if (m_startParameter.onLeave != null)
			{
				m_startParameter.onLeave();
			}
		}
	}
}
