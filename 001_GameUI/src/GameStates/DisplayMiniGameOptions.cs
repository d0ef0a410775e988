/*
 * In-quest options screen built from a CustomStartParameter that carries the player ID.
 * Back-to-game, the options toggle and the options button pop this state. The return button swaps
 * it for DisplayLeaveConfirmPopup via setState, and a debug ranking key pushes StateMainRanking on
 * top. The view is created and shown in start, hidden and shown again through hide and unhide, and
 * disposed in finish.
 */
using UnityEngine;
using UnityEngine.Events;
using Gui;
using GameInput;

namespace GameStates
{
	public class DisplayMiniGameOptions : LetsHuntState
	{
		private CustomStartParameter m_customParameters;
		private ViewMiniGameOptions m_view;

		public DisplayMiniGameOptions()
		{
			name = "minigame_options";
		}

		public override void start(SimpleStateMachine.StartParameter parameter)
		{
			base.start(parameter);

			m_customParameters = parameter as CustomStartParameter;

			// The return button label becomes the localized back-to-map phrase, matching
			// onClickReturn, which leads to the leave confirmation.
			localizedPhraseForReturnButton = Model.Common.GetText("back.to.map");

			createUI();
			showUI();
		}

		void onClickBackToGame()
		{
			popCurrentState();
		}

		void exitToMap()
		{
			setState<DisplayLeaveConfirmPopup>();
		}

		public override void update()
		{
			base.update();

			if (InputManager.instance.getButtonDown(Inputs.Buttons.TOGGLE_OPTIONS))
			{
				popCurrentState();
			}

			if (InputManager.instance.getButtonDown(Inputs.Buttons.DEBUG_RANKING))
			{
				pushState<StateMainRanking>();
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
			// Reads playerID from the start parameter, so start must have received a
			// CustomStartParameter.
			m_view = new ViewMiniGameOptions(m_customParameters.playerID, false, string.Empty);
			m_view.addBackToGameClickListener(new UnityAction(onClickBackToGame));
		}

		void destroyUI()
		{
			if (m_view != null)
			{
				m_view.dispose();
				m_view = null;
			}
		}

		void showUI()
		{
			m_view.visible = true;
		}

		void hideUI()
		{
			m_view.visible = false;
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
			popCurrentState();
		}

		/// <summary>
		/// Of these fields, DisplayMiniGameOptions reads only playerID.
		/// </summary>
		public class CustomStartParameter : SimpleStateMachine.StartParameter
		{
			public bool showGooglePlayGamesLogin;
			public string playerID = string.Empty;
			public string loginText = string.Empty;
		}
	}
}
