/*
 * Requests fresh states for all offer packs, stores them in the shared offer pack manager, and
 * then runs the optional callback.
 */
using System;
using ProtoBuf;
using Model;


namespace ClientConnection
{
	public class MessageOfferpacksRefresh : MessageQuery<OfferpacksRefresh, OfferpacksRefreshResponse>
	{
		private Action onResponse;
		public MessageOfferpacksRefresh(Action onResponse = null)
			: base(EnumTypes.EMessageCode.OfferpacksRefresh, EnumTypes.EMessageCode.OfferpacksRefreshResponse)
		{
			m_data = new OfferpacksRefresh();
			this.onResponse = onResponse;
		}

		override protected void HandleExpectedResponse(OfferpacksRefreshResponse msg)
		{
			// The callback runs after this update, so it sees the new states.
			GameContext.Get.offerpacksManager.updateStates(msg);

			if(onResponse != null)
			{
				onResponse();
			}
		}

	}
}
