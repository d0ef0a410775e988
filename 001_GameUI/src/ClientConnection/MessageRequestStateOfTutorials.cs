/*
 * Requests the state of the tutorials with a request that has no fields set, and passes the reply
 * unchanged to an optional listener without logging it.
 */
using UnityEngine;
using ClientConnection;
using ClientConnection.EnumTypes;

namespace ClientConnection
{
    public class MessageRequestStateOfTutorials : MessageQuery<RequestStateOfTutorials, ResponseStateOfTutorials>
    {
        public delegate void OnResponse(ResponseStateOfTutorials response);
        private OnResponse m_responseListener = null;

        public MessageRequestStateOfTutorials(OnResponse listener) : base(EMessageCode.RequestStateOfTutorials, EMessageCode.ResponseStateOfTutorials)
        {
            m_responseListener = listener;

            m_data = new RequestStateOfTutorials();
        }

        protected override void HandleExpectedResponse(ResponseStateOfTutorials msg)
        {
            if (m_responseListener != null)
            { 
                m_responseListener(msg);
            }
        }
    }
}
