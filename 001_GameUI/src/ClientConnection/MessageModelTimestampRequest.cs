/*
 * Asks the server for the model timestamp and version and passes both numbers to the success
 * callback.
 */
using UnityEngine;
using ClientConnection;
using ProtoBuf;
using Model;
using ClientConnection.Extensions;

namespace ClientConnection
{
    public class MessageModelTimestampRequest : MessageQuery<ModelTimestampRequest, ModelTimestampResponse>
    {
        public delegate void OnSuccess(uint modelTimestamp, uint modelVersion);

        #region Protected interface

        private OnSuccess m_onSuccess;

        public MessageModelTimestampRequest(OnSuccess a_onSuccess)
            : base(EnumTypes.EMessageCode.ModelTimestampRequest, EnumTypes.EMessageCode.ModelTimestampResponse)
        {
            m_data = new ClientConnection.ModelTimestampRequest();
            m_onSuccess = a_onSuccess;

            if(StartGame.Get.disableServer)
            {
                // Offline, a fixed timestamp is supplied and version keeps the response type's
                // default. The callback was stored above, so it runs before the constructor
                // returns.
                HandleExpectedResponse(new ModelTimestampResponse {timestamp = 123456U});
            }
        }

        override protected void HandleExpectedResponse(ClientConnection.ModelTimestampResponse msg)
        { 
            if(m_onSuccess != null)
            {
                m_onSuccess(msg.timestamp, msg.version);
            }
        }

        #endregion
    }
}
