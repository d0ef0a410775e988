/*
 * A pause-menu state that shows a ViewPause while it is active. The view's back-to-game button,
 * the options toggle button and optionsBtnPressed all pop this state, while onClickReturn switches
 * to DisplayLeaveConfirmPopup. The view is created and shown in start, hidden and shown around
 * hide and unhide, and hidden and then disposed in finish.
 */
using UnityEngine;
using Gui;
using GameInput;

namespace GameStates
{
	public class DisplayOptions : LetsHuntState
	{
		private ViewPause m_view;

		public DisplayOptions() { }

		public override void start(SimpleStateMachine.StartParameter parameter)
		{
			base.start(parameter);
			// The return button's text is set before the view is created and shown.
			this.localizedPhraseForReturnButton = Model.Common.GetText("back.to.map", null);
			createUI();
			showUI();
		}

		private void onClickBackToGame()
		{
			popCurrentState();
		}

		private void exitToMap()
		{
			this.setState<DisplayLeaveConfirmPopup>();
		}

		public override void update()
		{
			base.update();

			if (InputManager.instance.getButtonDown(Inputs.Buttons.TOGGLE_OPTIONS))
			{
				this.popCurrentState();
			}

			// Both button checks run every frame with no early return, so a pop and a ranking push
			// can be requested in the same update.
			if (InputManager.instance.getButtonDown(Inputs.Buttons.DEBUG_RANKING))
			{
				this.pushState<StateMainRanking>();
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

		private void createUI()
		{
			m_view = new ViewPause();
			m_view.addBackToGameClickListener(onClickBackToGame);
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

			// do not show old editor gui when in options
			GuiUtils.oldGuiActive = false;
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
			popCurrentState();
		}

	}
}
