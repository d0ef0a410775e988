/*
 * Reports to the server the tag of the ad the player last saw; the okay reply needs no handling,
 * so the handler is empty.
 */
using UnityEngine;
using ClientConnection;
using ProtoBuf;
using Model;
using ClientConnection.Extensions;

namespace ClientConnection
{
	public class MessageLastSeenAd: MessageQuery<LastSeenAd, OkayResponse>
    {
        public delegate void OnSuccess();

        public MessageLastSeenAd(string tag) : 
			base(EnumTypes.EMessageCode.LastSeenAd, EnumTypes.EMessageCode.OkayResponse)
	    {
            m_data = new ClientConnection.LastSeenAd
            {
                tag = tag
            };
        }

        protected override void HandleExpectedResponse(OkayResponse msg) {}
	}
}
