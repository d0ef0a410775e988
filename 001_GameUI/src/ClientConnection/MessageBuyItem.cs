/*
 * Buys an item with the given currency item. Only the two item ids go into the request. The
 * returned player state is parsed and then passed to an optional listener. The offline path skips
 * both the server call and the parsing.
 */
using Items;

namespace ClientConnection
{
	public class MessageBuyItem : MessageQuery<BuyItemRequest, PlayerResponse>
	{
		MessagePlayer.OnResponse listenerOnSuccess;
		public MessageBuyItem(Items.Item itemToBuy, Items.Item currency, MessagePlayer.OnResponse listenerOnSuccess = null) : base(EnumTypes.EMessageCode.BuyItemRequest, EnumTypes.EMessageCode.PlayerResponse)
		{
			this.listenerOnSuccess = listenerOnSuccess;
			m_data = new BuyItemRequest ();
			m_data.idCurrency = currency.Id;
			m_data.id = itemToBuy.Id;
			
			if (StartGame.Get.disableServer)
			{
				// Offline mode passes null. The handler must test disableServer before parsing, or
				// it would parse null.
				HandleExpectedResponse (null);
			}
		}

		protected override void HandleExpectedResponse(PlayerResponse msg)
		{

			// The branch is chosen by the server flag, not by whether msg is null, so offline
			// listeners receive null.
			if (!StartGame.Get.disableServer)
			{
				ParsePlayerResponse.parse(msg);
			}


			if (listenerOnSuccess != null) {
				listenerOnSuccess (msg);
			}
		}
	}
}
