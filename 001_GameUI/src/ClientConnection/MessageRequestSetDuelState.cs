/*
 * Asks the server to set a duel to a new state, logs the okay reply and passes it to an optional
 * callback.
 */
using UnityEngine;
using ClientConnection;
using ClientConnection.EnumTypes;
using Model;
using Locations;

namespace ClientConnection
{
    public class MessageRequestSetDuelState : MessageQuery<RequestSetDuelState, OkayResponse>
    {
        public delegate void OnResponse(OkayResponse response);
        private OnResponse m_callbackOnResponse = null;

        public MessageRequestSetDuelState(int idDuel, EDuelState state, OnResponse callbackOnResponse) : base(EMessageCode.RequestSetDuelState, EMessageCode.OkayResponse)
        {
            m_callbackOnResponse = callbackOnResponse;

            // The EDuelState value is sent as its underlying integer, so renumbering the enum
            // members changes what the server receives.
            m_data = new RequestSetDuelState()
            {
                idDuel = idDuel,
                state = (int)state,
            };
        }

        protected override void HandleExpectedResponse(OkayResponse msg)
        {
            ObjectDumper.log(msg);

            if (m_callbackOnResponse != null)
            { 
                m_callbackOnResponse(msg);
            }
        }
    }
}
