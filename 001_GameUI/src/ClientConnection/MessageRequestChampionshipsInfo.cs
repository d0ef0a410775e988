/*
 * Fetches championship info and passes the reply unchanged to an optional callback, without
 * logging it as the ranking and record requests do.
 */
using UnityEngine;
using ClientConnection;
using ClientConnection.EnumTypes;

namespace ClientConnection
{
    public class MessageRequestChampionshipsInfo : MessageQuery<RequestChampionshipsInfo, ResponseChampionshipsInfo>
    {
        public delegate void OnResponse(ResponseChampionshipsInfo response);
        private OnResponse m_callback_on_response = null;

        public MessageRequestChampionshipsInfo(OnResponse callback_on_response, bool responseToUserAction = false)
            : base(EMessageCode.RequestChampionshipsInfo, EMessageCode.ResponseChampionshipsInfo)
        {
            m_callback_on_response = callback_on_response;
            m_data = new RequestChampionshipsInfo();

            // The flag defaults to false, so a caller must pass true explicitly to mark the
            // request as a response to a user action.
            m_data.inResponseToPlayerAction = responseToUserAction;
        }

        protected override void HandleExpectedResponse(ResponseChampionshipsInfo msg)
        {
            if (m_callback_on_response != null)
            {
                m_callback_on_response(msg);
            }
        }
    }
}
