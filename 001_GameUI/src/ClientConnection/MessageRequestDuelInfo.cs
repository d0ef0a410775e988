/*
 * Requests information about a duel, logs the reply and passes it unchanged to an optional
 * callback. One constructor names a duel and optionally a history range; the other sends an empty
 * request with every field left at its default.
 */
using UnityEngine;
using ClientConnection;
using ClientConnection.EnumTypes;
using Model;
using Locations;

namespace ClientConnection
{
    public class MessageRequestDuelInfo : MessageQuery<RequestDuelInfo, ResponseDuelInfo>
    {
        public delegate void OnResponse(ResponseDuelInfo response);
        private OnResponse m_callbackOnResponse = null;

        public MessageRequestDuelInfo(int idDuel, bool queryHistory, int historyStart, int historyStop, OnResponse callbackOnResponse) : base(EMessageCode.RequestDuelInfo, EMessageCode.ResponseDuelInfo)
        {
            m_callbackOnResponse = callbackOnResponse;

            m_data = new RequestDuelInfo
            {
                idDuel = idDuel,
            };

            // History bounds are filled only when queryHistory is true; otherwise they stay at
            // their defaults and the historyStart and historyStop arguments are ignored.
            if (queryHistory)
            {
                m_data.historyStart = historyStart;
                m_data.historyEnd = historyStop;
            }
        }

        public MessageRequestDuelInfo(OnResponse callbackOnResponse) : base(EMessageCode.RequestDuelInfo, EMessageCode.ResponseDuelInfo)
        {
            m_callbackOnResponse = callbackOnResponse;

            m_data = new RequestDuelInfo();
        }

        protected override void HandleExpectedResponse(ResponseDuelInfo msg)
        {
            ObjectDumper.log(msg);

            if (m_callbackOnResponse != null)
            { 
                m_callbackOnResponse(msg);
            }
        }
    }
}
