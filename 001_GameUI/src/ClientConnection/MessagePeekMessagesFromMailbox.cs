/*
 * Peeks at the player's mailbox and passes the full reply, after logging it, to the success
 * callback. Offline, an empty reply is delivered from inside the constructor, so the callback runs
 * before the constructor returns.
 */
using ProtoBuf;

namespace ClientConnection
{
    public class MessagePeekMessagesFromMailbox : MessageQuery<RequestPeekMessagesFromMailbox, ResponsePeekMessagesFromMailbox>
    {
        public delegate void OnSuccess(ResponsePeekMessagesFromMailbox response);

        #region Protected interface

        private OnSuccess m_onSuccess;

        public MessagePeekMessagesFromMailbox(OnSuccess onSuccess) : base(EnumTypes.EMessageCode.RequestPeekMessagesFromMailbox, EnumTypes.EMessageCode.ResponsePeekMessagesFromMailbox)
        {
            m_onSuccess = onSuccess;
            // The request always sends number as 0; callers cannot set it.
            m_data = new RequestPeekMessagesFromMailbox
            {
                number = 0
            };

            if(StartGame.Get.disableServer)
            {
                HandleExpectedResponse(new ResponsePeekMessagesFromMailbox());
            }
        }

        override protected void HandleExpectedResponse(ResponsePeekMessagesFromMailbox msg)
        {
            ObjectDumper.log(msg);

            if (m_onSuccess != null)
            {
                m_onSuccess(msg);
            }
        }

        #endregion
    }
}
