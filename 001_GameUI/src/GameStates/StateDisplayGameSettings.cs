/*
 * Game settings screen. It shows the player's short id and the player-service login text, and pops
 * itself on the settings toggle button, the return or options buttons, or after sign-in. Each
 * frame, update syncs the service icon with the sign-in status. The login button switches between
 * sign-out and sign-in, and sign-in pushes a wait state that the sign-in callback removes.
 */
using Animals;
using ClientConnection;
using GameSettings;
using Gui;
using Items;
using Locations;
using Mailbox;
using Model;
using SocialConnection;
using UnityEngine;
using GameInput;

namespace GameStates
{
	public class StateDisplayGameSettings : LetsHuntState
	{
		private ViewSettings m_view;

		public StateDisplayGameSettings()
		{
		}

		public override void start(SimpleStateMachine.StartParameter parameter)
		{
			base.start(parameter);

			HandleToCurrentLocationGUIBackground.showLocationBackground();

			GameSettingsManager.Get.gameSettingsHintState = GameSettings.GameSettingsHintState.NOT_SHOWING;

			buildUI();
			showUI();
		}

		/// <summary>
		/// Runs every frame. It closes on the toggle button and updates the player-service icon
		/// from the current sign-in state.
		/// </summary>
		public override void update()
		{
			base.update();

			if (InputManager.instance.getButtonDown(Inputs.Buttons.TOGGLE_GAME_SETTINGS))
			{
				popCurrentState();
			}

			if(SocialApi.Instance.isSignedInToPlayerService())
			{
				m_view.setGooglePlayIconActive();
			}
			else
			{
				m_view.setGooglePlayIconInactive();
			}
			
		}

		public override void finish()
		{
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

			HandleToCurrentLocationGUIBackground.showLocationBackground();

			base.unhide();
		}

		public override void unfreeze()
		{
			base.unfreeze();
		}

		private void buildUI()
		{
			bool hasMoreButton = true;
			m_view = new ViewSettings(PlayerInfo.Get.profile.ShortPortalId,
				hasMoreButton,
				SocialApi.Instance.getPlayerServiceLoginText(),
				onUserAction);
		}

		private void destroyUI()
		{
			m_view.dispose();
		}

		private void showUI()
		{
			m_view.visible = true;
		}

		private void hideUI()
		{
			m_view.visible = false;
		}

		private void onUserAction(ViewSettingsForm.EUserAction action)
		{
			switch(action)
			{
				// Sign-out updates the login text right away. Sign-in pushes StateWait, which
				// onSignIn pops.
				case ViewSettingsForm.EUserAction.CLICK_LOGIN:
				{
					if(SocialApi.Instance.isSignedInToPlayerService())
					{
						SocialApi.Instance.signOutFromPlayerService(onSignOut);
						m_view.setLoginText(SocialApi.Instance.getPlayerServiceLoginText());
					}
					else
					{
						pushState<StateWait>();
						SocialApi.Instance.tryToSignInToPlayerService(onSignIn);
					}
					break;
				}
				case ViewSettingsForm.EUserAction.CLICK_ID:
				{
					// Copies the full PortalId to the clipboard, not the short id the view shows.
					GUIUtility.systemCopyBuffer = PlayerInfo.Get.profile.PortalId;
					break;
				}
				default:
				{
					break;
				}
			}
		}

		/// <summary>
		/// Pops only when no state-machine command is pending, so a click during a transition does
		/// not pop a second state.
		/// </summary>
		protected override void onClickReturn()
		{
			if (isStateMachineCommandEmpty())
			{
				popCurrentState();
			}
		}

		protected override void optionsBtnPressed()
		{
			if (isStateMachineCommandEmpty())
			{
				popCurrentState();
			}
		}

		private void onSignOut(SocialApi.EPlayerServiceResult result)
		{
			Debug.Log("received onSignOut with result = "+result.ToString());
			switch(result)
			{
				// A failed sign-out logs an error and resets the game. Other results leave
				// everything as it is.
				case SocialApi.EPlayerServiceResult.FAILED:
				{
					Log.Error("Something went wrong onSignOut..");
					StartGame.Get.reset();
					break;
				}
				case SocialApi.EPlayerServiceResult.RESTART_REQUIRED:
				{
					break;
				}
				case SocialApi.EPlayerServiceResult.SUCCEED:
				default:
				{
					break;
				}	
			}
		}

		/// <summary>
		/// Pops the StateWait pushed at sign-in whatever the result, then shows the current login
		/// text.
		/// </summary>
		private void onSignIn(SocialApi.EPlayerServiceResult result)
		{
			Debug.Log("received onSignIn with result = "+result.ToString());
			popCurrentState();
			m_view.setLoginText(SocialApi.Instance.getPlayerServiceLoginText());
		}
	}
}
