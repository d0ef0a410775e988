/*
 * Asks to join a duel and expects a duel-info reply, which is logged and passed unchanged to an
 * optional callback. The constructor without an id leaves idDuel at its default, while the other
 * names the duel to join.
 */
using UnityEngine;
using ClientConnection;
using ClientConnection.EnumTypes;
using Model;
using Locations;

namespace ClientConnection
{
    public class MessageRequestJoinDuel : MessageQuery<RequestJoinDuel, ResponseDuelInfo>
    {
        public delegate void OnResponse(ResponseDuelInfo response);
        private OnResponse m_callbackOnResponse = null;

        public MessageRequestJoinDuel(OnResponse callbackOnResponse) : base(EMessageCode.RequestJoinDuel, EMessageCode.ResponseDuelInfo)
        {
            m_callbackOnResponse = callbackOnResponse;

            m_data = new RequestJoinDuel();
        }

        /// <summary>
        /// The same reply type is used as for duel info, so a callback written for
        /// MessageRequestDuelInfo has the same signature here.
        /// </summary>
        public MessageRequestJoinDuel(int idDuel, OnResponse callbackOnResponse) : base(EMessageCode.RequestJoinDuel, EMessageCode.ResponseDuelInfo)
        {
            m_callbackOnResponse = callbackOnResponse;

            m_data = new RequestJoinDuel
            {
                idDuel = idDuel,
            };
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
