/*
 * Marks an offer pack as seen. Its local notify flag is cleared immediately, and the server reply
 * then refreshes all offer pack states before the optional callback runs.
 */
using System;
using ProtoBuf;
using Model;


namespace ClientConnection
{

	public class MessageOfferpackSeen : MessageQuery<OfferpackSeen, OfferpacksRefreshResponse>
	{
		private Action onResponse;

		public MessageOfferpackSeen(int offerpackId, Action onResponse = null)
			: base(EnumTypes.EMessageCode.OfferpackSeen, EnumTypes.EMessageCode.OfferpacksRefreshResponse)
		{

			m_data = new OfferpackSeen();
			m_data.offerpackId = offerpackId;
			// The flag is cleared at construction, before any reply, so the local state changes at
			// once.
			GameContext.Get.offerpacksManager.getState(offerpackId).notifyPlayer = false;
			this.onResponse = onResponse;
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
