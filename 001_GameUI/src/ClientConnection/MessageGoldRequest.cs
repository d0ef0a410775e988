using UnityEngine;
using ProtoBuf;
using ClientConnection;

namespace ClientConnection
{
    /// <summary>
    /// Fetches the current gold amount and stores it in the player info.
    /// </summary>
    public class MessageGoldRequest : MessageQuery<GoldRequest, GoldResponse>
    {
        public MessageGoldRequest() : 
			base(EnumTypes.EMessageCode.GoldRequest, EnumTypes.EMessageCode.GoldResponse)
        {
			Log.Info ("GoldRequest()", Log.ECategory.GOLD);
            m_data = new GoldRequest();

			// Offline mode passes a null reply here, and the handler leaves the gold as it is.
			if(StartGame.Get.disableServer)
			{
				HandleExpectedResponse(null);
			}
        }

        protected override void HandleExpectedResponse(GoldResponse msg)
        {
            if(!StartGame.Get.disableServer)
            {
                Model.PlayerInfo.Get.setCurrentGold(msg.gold);
            }
        }
	}
}
