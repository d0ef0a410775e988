/*
 * Requests tournament info, logs the reply and passes it unchanged to an optional callback.
 */
using UnityEngine;
using ClientConnection;
using ClientConnection.EnumTypes;

namespace ClientConnection
{
    public class MessageRequestTournamentInfo : MessageQuery<RequestTournamentInfo, ResponseTournamentInfo>
    {
        public delegate void OnResponse(ResponseTournamentInfo response);
        private OnResponse m_callbackOnResponse = null;

        public MessageRequestTournamentInfo(OnResponse callbackOnResponse) : base(EMessageCode.RequestTournamentInfo, EMessageCode.ResponseTournamentInfo)
        {
            m_callbackOnResponse = callbackOnResponse;

            // No fields are set, so the request is sent with its default values.
            m_data = new RequestTournamentInfo();
        }

        protected override void HandleExpectedResponse(ResponseTournamentInfo msg)
        {
            ObjectDumper.log(msg);

            if (m_callbackOnResponse != null)
            { 
                m_callbackOnResponse(msg);
            }
        }
    }
}
