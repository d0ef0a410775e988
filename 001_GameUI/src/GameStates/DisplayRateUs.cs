/*
 * Asks the player to rate the app, then either opens the store page or hands off to
 * DisplayRateUsMail for written feedback. Any answer stores the rateCompleted PlayerPrefs flag,
 * which DisplayInvasiveNotification checks before offering this state again. The optional
 * callbackOnFinish is invoked after popping, or passed on to the mail state, so the caller hears
 * back only when the whole flow ends.
 */
using System;
using Gui;
using Model;
using UnityEngine;

namespace GameStates
{
	public class DisplayRateUs : LetsHuntState
	{
		public const string PLAYER_PREFS_RATE_COMPLETED = "rateCompleted";
		ViewRateUs m_view;
		CustomStartParameter m_startParameter;

		public DisplayRateUs()
		{
			background = EGuiBackground.FALLBACK;
		}

		public override void start(SimpleStateMachine.StartParameter parameter)
		{
			base.start(parameter);

			m_startParameter = parameter as CustomStartParameter;

			createUI();
		}

		public override void update()
		{
			base.update();
			// Mail is answered only while lockPopupsAutoDisplay is zero.
			if (GameContext.Get.lockPopupsAutoDisplay == 0)
			{
				respondToMail();
			}
		}

		public override void finish()
		{
			destroyUI();

			base.finish();
		}

		protected override void onClickReturn()
		{
			popCurrentState();

			if (m_startParameter.callbackOnFinish != null)
			{
				m_startParameter.callbackOnFinish.Invoke();
			}
		}

		void createUI()
		{
			ViewTopBar.Get.enabledButtonReturn = true;
			m_view = new ViewRateUs();

			m_view.onAnswer = onRate;
		}

		void destroyUI()
		{
			m_view.dispose();
		}

		public override void freeze()
		{
			hide();
			base.freeze();
		}

		public override void unfreeze()
		{
			base.unfreeze();
			unhide();
		}

		public override void hide()
		{
			base.hide();
			if (m_view != null)
			{
				m_view.visible = false;
			}
		}

		public override void unhide()
		{
			if (m_view != null)
			{
				m_view.visible = true;
			}
			base.unhide();
		}

		void onRate(int rate)
		{
		    // Answers rejected by ShouldAcceptInput are dropped without refreshing the input
		    // timestamp or storing the flag.
		    if (ShouldAcceptInput())
		    {
				UpdateLastInputTimestamp();
		
				PlayerPrefs.SetInt(PLAYER_PREFS_RATE_COMPLETED, 1);
		
				// Ratings of 4 or more open the store listing for this app's bundle identifier; 3
				// or less swap this state for the feedback mail state.
				if (rate > 3)
		        {
		            String appPackageName = Application.bundleIdentifier;
		            Application.OpenURL("market://details?id=" + appPackageName);
		            onClickReturn();
		        }
		        else
		        {
		            popCurrentState();
		            pushState<DisplayRateUsMail>(new DisplayRateUsMail.CustomStartParameter()
		                                         {
		                callbackOnFinish = m_startParameter.callbackOnFinish
		            });
		        }
		    }
		}

		public class CustomStartParameter : SimpleStateMachine.StartParameter
		{
			public Action callbackOnFinish;
		}
	}
}
