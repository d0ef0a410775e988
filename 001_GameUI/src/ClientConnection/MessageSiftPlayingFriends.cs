/*
 * Sends a list of portal ids to be sifted and passes the reply to an optional listener, logging
 * how many ids came back.
 */
using UnityEngine;
using System.Collections.Generic;
using ClientConnection;
using ClientConnection.EnumTypes;
using Model;

namespace ClientConnection
{
    public class MessageSiftPlayingFriends : MessageQuery<SiftPlayersRequest, SiftPlayersResponse>
    {
        public delegate void OnResponse(SiftPlayersResponse response);
        private OnResponse m_responseListener = null;

        public MessageSiftPlayingFriends(List<string> portalIds, OnResponse listener)
            : base(EMessageCode.SiftPlayersRequest, EMessageCode.SiftPlayersResponse)
        {
            m_responseListener = listener;
            m_data = new SiftPlayersRequest()
            {
                portalIds = portalIds.ToArray(),
            };
        }

        protected override void HandleExpectedResponse(SiftPlayersResponse msg)
        {
            // The listener is called only when the reply's id array is not null. A null array is
            // logged as a count of zero and the listener is not called at all, so the caller gets
            // nothing in that case.
            if (msg.portalIds != null)
            {
                Log.Info("MessageSiftPlayingFriends.HandleExpectedResponse(), count: " + msg.portalIds.Length);
                if (m_responseListener != null)
                {
                    m_responseListener(msg);
                }
            }
            else
            {
                Log.Info("MessageSiftPlayingFriends.HandleExpectedResponse(), count: 0");
            }
        }
    }
}
