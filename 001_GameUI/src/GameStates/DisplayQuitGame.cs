/*
 * Quit confirmation that leaves ancestor states visible beneath it. The quit button ends the
 * application with Application.Quit, while the back button and return pop this state. The view is
 * created in start, toggled by hide and unhide, and disposed in finish.
 */
using UnityEngine;
using UnityEngine.Events;
using Gui;

namespace GameStates
{
	public class DisplayQuitGame : LetsHuntState
	{
		private ViewQuitGame view;

		public DisplayQuitGame()
		{
			m_hideAncestors = false;
			localizedPhraseForReturnButton = "quit.game";
		}

		public override void start(SimpleStateMachine.StartParameter parameter)
		{
			base.start(parameter);

			view = new ViewQuitGame(new UnityAction(onClickQuit), new UnityAction(onClickBackToGame));
			view.visible = true;
		}

		void onClickBackToGame()
		{
			popCurrentState();
		}

		void onClickQuit()
		{
			Application.Quit();
		}

		public override void finish()
		{
			view.visible = false;
			destroyUI();

			base.finish();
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

		void destroyUI()
		{
			if (view != null)
			{
				view.dispose();
				view = null;
			}
		}

		protected override void onClickReturn()
		{
			onClickBackToGame();
		}
	}
}
