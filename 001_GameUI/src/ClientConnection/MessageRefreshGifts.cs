/*
 * Requests the player's current gifts and passes the reply to the callback stored in this
 * instance's readonly field.
 */
using UnityEngine;
using ClientConnection;
using ProtoBuf;
using Model;
using ClientConnection.Extensions;

namespace ClientConnection
{
    public class MessageRefreshGifts : MessageQuery<RefreshGiftsRequest, RefreshGiftsResponse>
	{
        public delegate void OnSuccess(ClientConnection.RefreshGiftsResponse response);
		/// <summary>
		/// Static listener: it holds the latest instance's callback; each request answers its own.
		/// </summary>
		public static OnSuccess m_successListener;

        private readonly OnSuccess m_instanceSuccessListener;

        public MessageRefreshGifts(OnSuccess successListener)
            : base(EnumTypes.EMessageCode.RefreshGiftsRequest, EnumTypes.EMessageCode.RefreshGiftsResponse)
		{
			// Every new instance overwrites the shared static field; this instance's reply goes
			// only through the readonly field set below.
			m_successListener = successListener;
			m_instanceSuccessListener = successListener;

            m_data = new ClientConnection.RefreshGiftsRequest();
        }

        protected override void HandleExpectedResponse(ClientConnection.RefreshGiftsResponse msg)
		{
			// If the callback is null, the reply is dropped.
			if(m_instanceSuccessListener != null)
			{
					m_instanceSuccessListener(msg);
			}
		}
	}
}
