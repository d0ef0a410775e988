/*
 * Tells the server about new gifts and, on the okay reply, runs a success callback; offline, it
 * answers itself at once.
 */
using UnityEngine;
using ClientConnection;
using ProtoBuf;
using Model;
using ClientConnection.Extensions;

namespace ClientConnection
{
    public class MessageNewGifts : MessageQuery<NewGiftsRequest, OkayResponse>
    {
        public delegate void OnSuccess();
        public static OnSuccess m_successListener;

        public MessageNewGifts(OnSuccess successListener)
	        : base(EnumTypes.EMessageCode.NewGiftsRequest, EnumTypes.EMessageCode.OkayResponse)
	    {
		    m_successListener = successListener;
		    
            m_data = new ClientConnection.NewGiftsRequest();

            if (StartGame.Get.disableServer)
            {
                HandleExpectedResponse(new OkayResponse());
            }
        }

        protected override void HandleExpectedResponse(OkayResponse msg)
		{
                        // The handler reads the static field, so it calls the callback of
                        // whichever instance was constructed most recently, which need not be this
                        // one's.
                        if (m_successListener != null)
                            {
								m_successListener();
							}
		}
    }
}
