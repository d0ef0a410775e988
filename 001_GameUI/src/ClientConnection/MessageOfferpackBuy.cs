/*
 * Buys an offer pack by id. The reply refreshes the state of all offer packs in the shared manager
 * before the optional callback runs.
 */
using System;
using ProtoBuf;
using Model;

namespace ClientConnection
{
	public class MessageOfferpackBuy : MessageQuery<OfferpackBuy, OfferpacksRefreshResponse>
	{
		private Action onResponse;

		public MessageOfferpackBuy(int offerpackId, Action onResponse = null)
			: base(EnumTypes.EMessageCode.OfferpackBuy, EnumTypes.EMessageCode.OfferpacksRefreshResponse)
		{

			m_data = new OfferpackBuy();
			m_data.offerpackId = offerpackId;
			this.onResponse = onResponse;
			return;
		}

		override protected void HandleExpectedResponse(OfferpacksRefreshResponse msg)
		{
			// The manager is updated before the callback, so the callback sees the refreshed
			// states.
			GameContext.Get.offerpacksManager.updateStates(msg);

			if(onResponse != null)
			{
				onResponse();
			}
		}

	}
}
