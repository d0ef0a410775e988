/*
 * Asks the server to restart and expects a player reply. ParsePlayerResponse.parse handles the
 * reply before the optional callback runs, so the callback always comes after parsing.
 */
using UnityEngine;
using ClientConnection;
using ClientConnection.EnumTypes;
using Model;

namespace ClientConnection
{
    public class MessageRestartRequest : MessageQuery<RestartRequest, PlayerResponse>
    {
        public delegate void OnReceiveResponse();
        private OnReceiveResponse m_callback_on_receive = null;

        public MessageRestartRequest(OnReceiveResponse callback) : base(EMessageCode.RestartRequest, EMessageCode.PlayerResponse)
        {
            m_callback_on_receive = callback;
            m_data = new RestartRequest();
        }

        protected override void HandleExpectedResponse(PlayerResponse msg)
        {
            ParsePlayerResponse.parse(msg);
            if (m_callback_on_receive != null)
            { 
                m_callback_on_receive();
            }
        }
    }
}
