/*
 * Requests the full player state, parses it into the model, and passes the raw reply to an
 * optional callback.
 */
using Model;

namespace ClientConnection
{
    public class MessagePlayer : MessageQuery<ClientConnection.PlayerRequest, ClientConnection.PlayerResponse>
    {
        public delegate void OnResponse(ClientConnection.PlayerResponse msg);

        #region Protected interface

        private OnResponse m_onResponse;

        public MessagePlayer(OnResponse onResponse = null)
            : base(EnumTypes.EMessageCode.PlayerRequest, EnumTypes.EMessageCode.PlayerResponse)
        {
            m_onResponse = onResponse;
            m_data = new ClientConnection.PlayerRequest();

			if(StartGame.Get.disableServer)
			{
				// Offline the reply is null. The handler skips parsing, and the callback receives
				// null, so callbacks must accept it.
				HandleExpectedResponse(null);
			}
		}

		override protected void HandleExpectedResponse(ClientConnection.PlayerResponse msg)
		{
			if(!StartGame.Get.disableServer)
			{
                ParsePlayerResponse.parse(msg);
			}
			
			if(m_onResponse != null)
			{
				m_onResponse(msg);
			}
		}
		
		#endregion
	}
}
