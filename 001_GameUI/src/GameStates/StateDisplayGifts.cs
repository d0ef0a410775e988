using ClientConnection;
using Gifts;
using Gui;
using Model;
using PlayerProfile;
using ProtoBuf;
using UnityEngine;
using Profile = Model.Profile;

namespace GameStates
{
	public class StartParameterGifts : SimpleStateMachine.StartParameter
	{
		public Profile recipient;
	}

	public class StateDisplayGifts : LetsHuntState
	{
		private StartParameterGifts m_startParameter;

		public StateDisplayGifts()
		{
		}

		public override void start(SimpleStateMachine.StartParameter parameter)
		{
			base.start(parameter);

			// The UI is built only after the gift refresh reply, and the recipient is stored after
			// the query is sent, so the callback must not run synchronously before that line.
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

		public override void finish()
		{
			base.finish();
		}

		public override void freeze()
		{
			base.freeze();
		}

		public override void unfreeze()
		{
			base.unfreeze();
		}

		private bool canGetMoreGifts(Profile recipient)
		{
			// Can't send gift to yourself.
			if (recipient.PortalId == PlayerInfo.Get.profile.PortalId)
				return false;

			foreach (OneGiftState gift in GameContext.Get.giftsState.gifts)
			{
				// One earlier gift to this recipient is enough to stop further gifts.
				if (gift.alreadyGiven != null && gift.alreadyGiven.PortalId == recipient.PortalId)
				{
					return false;
				}
			}

			return true;
		}

		private void createUI()
		{
		}

		protected override void onClickReturn()
		{
			base.onClickReturn();

			popCurrentState();
		}

		private void giveGiftConfirmed(uint giftIndex)
		{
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
		}
	}
}
