/*
 * Confirmation popup for leaving a quest. One choice returns to the game by popping this state.
 * The other cancels the quest on the server, pops back to ChooseLocation and resumes music. The
 * options toggle and the options button map to returning, while the return button maps to exiting.
 */
using UnityEngine;
using UnityEngine.Events;
using Gui;
using GameInput;

namespace GameStates
{
	public class DisplayLeaveConfirmPopup : LetsHuntState
	{
		private ViewLeaveConfirmPopup view;

		public DisplayLeaveConfirmPopup()
		{
		}

		public override void start(SimpleStateMachine.StartParameter parameter)
		{
			base.start(parameter);

			createUI();
			showUI();
		}

		void onClickBackToGame()
		{
			popCurrentState();
		}

		void exitToMap()
		{
			// The cancel request is sent before the states down to ChooseLocation are popped.
			Network.AskQuery(new ClientConnection.MessageCancelQuestRequest());
			popStatesUntil<ChooseLocation>();
			Sounds.SoundsManager.Get.unpauseMusic();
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


		// ui

		void createUI()
		{
			view = new Gui.ViewLeaveConfirmPopup(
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
			// showUI and hideUI dereference view without a check; createUI runs in start before
			// either of them.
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
			exitToMap();
		}

		protected override void optionsBtnPressed()
		{
			onClickBackToGame();
		}
	}
}
