
/*
 * Asks the server to buy the items that a location's gate still lacks, then runs a callback that
 * takes no arguments. The player state in the reply is parsed only when the server is enabled.
 */
using Locations;
using Model;

namespace ClientConnection
{
	public class MessageBuyMissingGateItemsRequest:MessageQuery<BuyMissingGateItemsRequest,PlayerResponse>
	{
		public MessageBuyMissingGateItemsRequest(Location location, OnSuccess a_onSuccess):base(EnumTypes.EMessageCode.BuyMissingGateItemsRequest,EnumTypes.EMessageCode.PlayerResponse)
		{
			m_data = new BuyMissingGateItemsRequest ();
			m_data.locationId = location.Id;
			m_onSuccess = a_onSuccess;
			if (StartGame.Get.disableServer) {
				// Offline mode supplies an empty PlayerResponse rather than null. The handler
				// still skips parsing it because of the disableServer check.
				HandleExpectedResponse(new PlayerResponse ());
			}
		}

		/// <summary>
		/// Takes no arguments because callers read the updated player state from the model rather
		/// than from the reply.
		/// </summary>
		public delegate void OnSuccess();
		OnSuccess m_onSuccess;
		protected override void HandleExpectedResponse (PlayerResponse msg)
		{
			if (!StartGame.Get.disableServer)
			{
				ParsePlayerResponse.parse(msg);
			}

			if (m_onSuccess != null)
			{
				m_onSuccess();
			}
		}
	}
}
