/*
 * Requests a player's profile by portal id, converts the server reply into
 * PlayerProfile.ClientSidePlayerProfileResponse and passes the result to a callback, which may be
 * omitted.
 */
using UnityEngine;
using ClientConnection;
using ClientConnection.EnumTypes;

namespace ClientConnection
{
    public class MessageRequestPlayerProfile : MessageQuery<PlayerProfileRequest, PlayerProfileResponse>
    {
        public delegate void OnResponse(PlayerProfile.ClientSidePlayerProfileResponse response);
        private OnResponse m_callback_on_response = null;

        /// <summary>
        /// The callback defaults to null, so a caller can send the request without handling its
        /// result.
        /// </summary>
        public MessageRequestPlayerProfile(string portalId, OnResponse callback_on_response = null) : base(EMessageCode.PlayerProfileRequest, EMessageCode.PlayerProfileResponse)
        {
            m_callback_on_response = callback_on_response;
            m_data = new PlayerProfileRequest()
            {
                portalId = portalId
            };
        }

        protected override void HandleExpectedResponse(PlayerProfileResponse msg)
        {
            ObjectDumper.log(msg);

            // The conversion happens before the null check, so it runs even when no callback was
            // given.
            PlayerProfile.ClientSidePlayerProfileResponse clientSideMsg = PlayerProfile.ClientSidePlayerProfileResponse.fromServer(msg);
            if (m_callback_on_response != null)
            { 
                m_callback_on_response(clientSideMsg);
            }
        }
    }
}
