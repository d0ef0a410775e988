/*
 * Offers the starter pack as a popup. Confirming pops this state and calls confirmCb; declining
 * pops it and calls declineCb if one was given. The return and options buttons count as declining,
 * while the options toggle key only pops the state without calling either callback. The view is
 * created in start, toggled by hide and unhide, and disposed in finish.
 */
using UnityEngine;
using UnityEngine.Events;
using Gui;
using GameInput;

namespace GameStates
{
	public class DisplayStarterPackPopup : LetsHuntState
	{
		StartParameterDisplayStarterPackPopup m_startParameter;
		private ViewStarterPackPopup view;

		public DisplayStarterPackPopup()
		{
			background = EGuiBackground.FALLBACK;
		}

		public override void start(SimpleStateMachine.StartParameter parameter)
		{
			base.start(parameter);
			m_startParameter = parameter as StartParameterDisplayStarterPackPopup;
			createUI();
			showUI();
		}

		void onClickBackToGame()
		{
			popCurrentState();
			if (m_startParameter.declineCb != null)
			{
				m_startParameter.declineCb();
			}
		}

		void exitToMap()
		{
			popCurrentState();
			// Unlike declineCb, confirmCb is called without a null check, so callers must always
			// supply it.
			m_startParameter.confirmCb();
		}

		public override void update()
		{
			base.update();

			if (InputManager.instance.getButtonDown(Inputs.Buttons.TOGGLE_OPTIONS))
			{
				popCurrentState();
			}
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

		void createUI()
		{
			view = new ViewStarterPackPopup(
				new UnityAction(exitToMap),
				new UnityAction(onClickBackToGame)
				);
		}

		void destroyUI()
		{
			if (view != null)
			{
				view.dispose();
				view = null;
			}
		}

		void showUI()
		{
			view.visible = true;
		}

		void hideUI()
		{
			view.visible = false;
		}


		protected override bool forbidGoToOptions()
		{
			return true;
		}

		protected override void onClickReturn()
		{
			onClickBackToGame();
		}

		protected override void optionsBtnPressed()
		{
			onClickBackToGame();
		}
	}
}
