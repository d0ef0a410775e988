/*
 * Peeks at a number of inbox messages given by num and converts each backend message into an inbox
 * message through fromBackend. It then delivers the list to the callback. Offline, an empty reply
 * produces an empty list, delivered before the constructor returns.
 */
using System.Collections.Generic;
using ProtoBuf;
using UnityEngine;
using Inbox;

namespace ClientConnection
{
    public class MessagePeekMessagesFromInboxRequest : MessageQuery<PeekMessagesFromInboxRequest, MessagesFromInboxResponse>
    {
        public delegate void OnSuccess(List<Inbox.ReceivedMessage> receivedMessages);
        private OnSuccess m_onSuccess;

        public MessagePeekMessagesFromInboxRequest(int num, OnSuccess a_onSuccess) : base(EnumTypes.EMessageCode.PeekMessagesFromInboxRequest, EnumTypes.EMessageCode.MessagesFromInboxResponse)
        {
            m_onSuccess = a_onSuccess;
            m_data = new PeekMessagesFromInboxRequest
                {
                    num = num
                };

            if(StartGame.Get.disableServer)
            {
                HandleExpectedResponse(new MessagesFromInboxResponse());
            }
        }

        override protected void HandleExpectedResponse(MessagesFromInboxResponse msg)
        {
            ObjectDumper.log(msg);

            if (m_onSuccess != null)
            {
                // The list is built only when there is a callback to receive it; with no callback,
                // the reply is only logged.
                List<Inbox.ReceivedMessage> list = new List<Inbox.ReceivedMessage>();
                // A reply with no messages array still yields an empty list, never null, for the
                // callback.
                if (msg.messages != null)
                {
                    foreach (var backendMessage in msg.messages)
                    {
                        var message =  new Inbox.ReceivedMessage();
                        message.fromBackend(backendMessage);
                        list.Add(message);
                    }
                }

                m_onSuccess(list);
            }
        }
    }
}
