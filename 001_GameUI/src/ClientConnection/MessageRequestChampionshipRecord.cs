/*
 * Requests one player's record in a championship, chosen by timestamp, rank and portal id, and
 * converts the server record into ModelChampionshipRecord before passing it to an optional
 * callback.
 */
using UnityEngine;
using ClientConnection;
using ClientConnection.EnumTypes;
using Championships;

namespace ClientConnection
{
    public class MessageRequestChampionshipRecord : MessageQuery<RequestPlayerChampionshipRecord, ChampionshipRecord>
    {
        public delegate void OnResponse(ModelChampionshipRecord response);
        private OnResponse m_callback_on_response = null;

        public MessageRequestChampionshipRecord(int championshipTimestamp, string rank, string portalId, OnResponse callbackOnResponse) : base(EMessageCode.RequestPlayerChampionshipRecord, EMessageCode.ChampionshipRecord)
        {
            m_callback_on_response = callbackOnResponse;

            // As in the ranking request, the int timestamp is cast to uint, so a negative value
            // wraps around.
            m_data = new RequestPlayerChampionshipRecord()
            {
                portalId = portalId,
                rank = rank,
                timestamp = (uint)championshipTimestamp,
            };
        }

        protected override void HandleExpectedResponse(ChampionshipRecord msg)
        {
            ObjectDumper.log(msg);

            if (m_callback_on_response != null)
            {
                // The conversion runs only when a callback is set, so without one the reply is
                // just logged.
                m_callback_on_response(ModelChampionshipRecord.fromServer(msg));
            }
        }
    }
}
