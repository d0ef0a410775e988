/*
 * Shows the licences tutorial view until its close callback pops the state; hide and unhide toggle
 * visibility only while a view exists.
 */
using Gui;
using SimpleStateMachine;
using UnityEngine.Events;

namespace GameStates
{
	public class StateLicencesTutorial : LetsHuntState
	{
		private ViewLicensesTutorial view;

		public override void start(global::SimpleStateMachine.StartParameter parameter)
		{
			base.start(parameter);
			view = new ViewLicensesTutorial(onCloseClick);
		}

		private void onCloseClick()
		{
			popCurrentState(false);
		}

		public override void finish()
		{
			if (view != null)
			{
				view.dispose();
			}
			view = null;
			base.finish();
			// Decrements the shared lockPopupsAutoDisplay counter each time this state finishes,
			// after the view is gone.
			Model.GameContext.Get.lockPopupsAutoDisplay--;
		}

		public override void hide()
		{
			hideUI();
			base.hide();
		}

		public override void unhide()
		{
			base.unhide();
			showUI();
		}

		private void showUI()
		{
			if (view != null)
			{
				view.visible = true;
			}
		}

		private void hideUI()
		{
			if (view != null)
			{
				view.visible = false;
			}
		}
	}
}
