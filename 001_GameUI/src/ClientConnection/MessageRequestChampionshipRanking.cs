/*
 * Requests the ranking of one championship, chosen by its timestamp and a rank string, logs the
 * reply and hands it unchanged to an optional callback.
 */
using UnityEngine;
using ClientConnection;
using ClientConnection.EnumTypes;
using Championships;

namespace ClientConnection
{
    public class MessageRequestChampionshipRanking : MessageQuery<RequestChampionshipRanking, ResponseChampionshipRanking>
    {
        public delegate void OnResponse(ResponseChampionshipRanking response);
        private OnResponse m_callback_on_response = null;

        public MessageRequestChampionshipRanking(int championshipTimestamp, string rank, OnResponse callback_on_response) : base(EMessageCode.RequestChampionshipRanking, EMessageCode.ResponseChampionshipRanking)
        {
            m_callback_on_response = callback_on_response;

            // The int timestamp is cast to uint for the request, so a negative value wraps around
            // to a large unsigned number, for example -1 becomes 4294967295.
            m_data = new RequestChampionshipRanking()
            {
                rank = rank,
                timestamp = (uint) championshipTimestamp,
            };
        }

        protected override void HandleExpectedResponse(ResponseChampionshipRanking msg)
        {
            ObjectDumper.log(msg);

            if (m_callback_on_response != null)
            {
                m_callback_on_response(msg);
            }
        }
    }
}
