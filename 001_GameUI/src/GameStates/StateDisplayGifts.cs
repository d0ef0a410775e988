/*
 * Gifts window for sending a gift to a chosen recipient profile. start asks the server for the
 * gift state and builds the window only when the response arrives, so m_view can stay null until
 * then. Giving a gift, fetching new gifts and opening a profile each go through network queries,
 * and the replies refresh the shared gifts state and the view. A wait state covers the profile
 * request until its reply swaps it for the profile state.
 */
using ClientConnection;
using Gifts;
using Gui;
using Model;
using PlayerProfile;
using ProtoBuf;
using UnityEngine;
using Profile = Model.Profile;
using Common = Model.Common;

namespace GameStates
{
	public class StartParameterGifts : SimpleStateMachine.StartParameter
	{
		/// <summary>
		/// Profile that gifts are sent to. Its PortalId is compared against the player and against
		/// earlier gifts.
		/// </summary>
		public Profile recipient;
	}

	public class StateDisplayGifts : LetsHuntState
	{
		private StartParameterGifts m_startParameter;
		private GameUI.UGUI_ViewWindowGifts m_view;

		public StateDisplayGifts()
		{
		}

		public override void start(SimpleStateMachine.StartParameter parameter)
		{
			base.start(parameter);

			Network.AskQuery(new MessageRefreshGifts(delegate(RefreshGiftsResponse response)
			{
				GameContext.Get.giftsState.refresh(response);
				createUI();
			}));

			m_startParameter = parameter as StartParameterGifts;
		}

		public override void update()
		{
			base.update();
		}

		/// <summary>
		/// m_view may still be null if the refresh reply never arrived, hence the check before
		/// removing the window.
		/// </summary>
		public override void finish()
		{
			if (m_view != null)
			{
				UGUI_Manager.instance.removeWindow(m_view);
				m_view = null;
			}
			base.finish();
		}

		public override void freeze()
		{
			base.freeze();
			if (m_view != null)
				m_view.visible = false;
		}

		public override void unfreeze()
		{
			base.unfreeze();
			if (m_view != null)
				m_view.visible = true;
		}

		/// <summary>
		/// False for the player's own profile, or if any gift's alreadyGiven profile has the
		/// recipient's PortalId. For example, one gift already given to the recipient blocks all
		/// further giving.
		/// </summary>
		private bool canGetMoreGifts(Profile recipient)
		{
			// Can't send gift to yourself.
			if (recipient.PortalId == PlayerInfo.Get.profile.PortalId)
				return false;

			foreach (OneGiftState gift in GameContext.Get.giftsState.gifts)
			{
				if (gift.alreadyGiven != null && gift.alreadyGiven.PortalId == recipient.PortalId)
				{
					return false;
				}
			}

			return true;
		}

		private void createUI()
		{
			m_view = new GameUI.UGUI_ViewWindowGifts();
			UGUI_Manager.instance.addWindow(m_view);
			m_view.recipient = m_startParameter.recipient;
			m_view.actionListener = onUserAction;
			m_view.refresh(GameContext.Get.giftsState, canGetMoreGifts(m_startParameter.recipient));
		}

		private void onUserAction(GameUI.UGUI_ViewWindowGifts.UserAction action)
		{
			// Actions are ignored while frozen, while another state is on top.
			if (isFrozen())
				return;
			switch (action.action)
			{
				case GameUI.UGUI_ViewWindowGifts.UserAction.EAction.GIVE_GIFT:
					// Checked again at click time, since a gift may have been given since the view
					// was last refreshed.
					if (canGetMoreGifts(m_startParameter.recipient))
					{
						giveGiftConfirmed(action.giftIndex);
					}
					else
					{
						pushState<StateDisplayPopup>(new StartParameterDisplayPopup
						{
							header = Common.GetText("gifts.cannot.give.title"),
							label = Common.GetText("gifts.cannot.give"),
							labelButtonGreen = Common.GetText("ok"),
							showButtonGreen = true,
							onPressGreen = popupCannotGiveGiftFinished
						});
					}
					break;
				case GameUI.UGUI_ViewWindowGifts.UserAction.EAction.NEW_GIFTS:
					// After new gifts arrive, both the gift state and the player data are
					// refreshed.
					Network.AskQuery(new MessageNewGifts(refreshGiftsAndPlayer));
					break;
				case GameUI.UGUI_ViewWindowGifts.UserAction.EAction.SHOW_PROFILE:
					// The wait state is popped in onReceivePlayerProfile before the profile state
					// is pushed.
					pushState<StateWait>();
					Network.AskQuery(new MessageRequestPlayerProfile(action.profile.PortalId, onReceivePlayerProfile));
					break;
			}
		}

		protected override void onClickReturn()
		{
			base.onClickReturn();

			popCurrentState();
		}

		private void giveGiftConfirmed(uint giftIndex)
		{
			// Sends the chosen gift index for the recipient, then refreshGifts re-reads the state
			// so the view reflects whether more gifts can be given.
			Network.AskQuery(new MessageGiveGift(refreshGifts, m_startParameter.recipient, giftIndex));
		}

		private void onReceivePlayerProfile(ClientSidePlayerProfileResponse response)
		{
			popCurrentState();
			this.pushState<StateShowPlayerProfile>(new StateShowPlayerProfile.StateStartParameter
			{
				profileParameters = response
			});
		}

		/// <summary>
		/// The popup needs a green-button callback, and nothing else needs to happen when it
		/// closes.
		/// </summary>
		private void popupCannotGiveGiftFinished()
		{
		}

		private void refreshGiftsAndPlayer()
		{
			refreshGifts();
			Network.AskQuery(new MessagePlayer());
		}

		private void refreshGifts()
		{
			// The reply updates the shared gifts state first, so that canGetMoreGifts sees the new
			// data when the view is refreshed.
			Network.AskQuery(new MessageRefreshGifts(delegate(RefreshGiftsResponse response)
			{
				GameContext.Get.giftsState.refresh(response);
				m_view.refresh(GameContext.Get.giftsState, canGetMoreGifts(m_startParameter.recipient));
			}));
		}
	}
}
