/*
 * Declines an offer pack's last chance. The pack is closed locally at construction, then the
 * server reply refreshes all offer pack states before the optional callback runs.
 */
using System;
using ProtoBuf;
using Model;

namespace ClientConnection
{
	public class MessageOfferpacksIgnoreLastChance : MessageQuery<OfferpackIgnoreLastChance, OfferpacksRefreshResponse>
	{
		private Action onResponse;

		public MessageOfferpacksIgnoreLastChance(int offerpackId, Action onResponse = null)
			: base(EnumTypes.EMessageCode.OfferpackIgnoreLastChance, EnumTypes.EMessageCode.OfferpacksRefreshResponse)
		{

			m_data = new OfferpackIgnoreLastChance();
			m_data.offerpackId = offerpackId;
			this.onResponse = onResponse;

			Offerpacks.OfferpackState offerpack = GameContext.Get.offerpacksManager.getState(offerpackId);
			// An id without a state is skipped here; the request data is built regardless.
			if(offerpack !=null)
			{
				offerpack.state = EOfferpackState.CLOSED;
			}

		}

		override protected void HandleExpectedResponse(OfferpacksRefreshResponse msg)
		{
			GameContext.Get.offerpacksManager.updateStates(msg);

			if(onResponse != null)
			{
				onResponse();
			}
		}

	}
}
