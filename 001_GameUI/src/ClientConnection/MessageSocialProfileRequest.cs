/*
 * Requests social profiles for one or more portal ids and passes the reply unchanged to an
 * optional callback, without logging it.
 */
using UnityEngine;
using ClientConnection;
using ClientConnection.EnumTypes;

namespace ClientConnection
{
    public class MessageSocialProfileRequest : MessageQuery<SocialProfileRequest, SocialProfileResponse>
    {
        public delegate void OnResponse(SocialProfileResponse response);
        private OnResponse m_callback_on_response = null;

        public MessageSocialProfileRequest(string[] portalIds, OnResponse callback_on_response) : base(EMessageCode.SocialProfileRequest, EMessageCode.SocialProfileResponse)
        {
            m_callback_on_response = callback_on_response;
            m_data = new SocialProfileRequest()
            {
                portalIds = portalIds
            };
        }

        /// <summary>
        /// A form for a single id that wraps it in a one-element array, so both constructors send
        /// the same shape of request.
        /// </summary>
        public MessageSocialProfileRequest(string portalId, OnResponse callback_on_response)
            : base(EMessageCode.SocialProfileRequest, EMessageCode.SocialProfileResponse)
        {
            m_callback_on_response = callback_on_response;
            m_data = new SocialProfileRequest()
            {
                portalIds = new string[] { portalId }
            };
        }


        /// <summary>
        /// The reply is forwarded as it is; matching profiles to the ids that were asked for is
        /// left to the callback.
        /// </summary>
        protected override void HandleExpectedResponse(SocialProfileResponse msg)
        {
            if (m_callback_on_response != null)
            { 
                m_callback_on_response(msg);
            }
        }
    }
}
