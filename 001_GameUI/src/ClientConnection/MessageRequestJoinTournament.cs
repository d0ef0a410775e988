/*
 * Asks to join the tournament of a region, sending only the region's id, logs the reply and passes
 * it unchanged to an optional callback.
 */
using UnityEngine;
using ClientConnection;
using ClientConnection.EnumTypes;
using Locations;

namespace ClientConnection
{
    public class MessageRequestJoinTournament : MessageQuery<RequestJoinTournament, ResponseJoinTournament>
    {
        public delegate void OnResponse(ResponseJoinTournament response);
        private OnResponse m_callbackOnResponse = null;

        public MessageRequestJoinTournament(Region region, OnResponse callbackOnResponse) : base(EMessageCode.RequestJoinTournament, EMessageCode.ResponseJoinTournament)
        {
            m_callbackOnResponse = callbackOnResponse;

            // The region must not be null, because its Id is read here while the request is built.
            m_data = new RequestJoinTournament
            {
                regionId = region.Id,
            };
        }

        protected override void HandleExpectedResponse(ResponseJoinTournament msg)
        {
            ObjectDumper.log(msg);

            if (m_callbackOnResponse != null)
            { 
                m_callbackOnResponse(msg);
            }
        }
    }
}
