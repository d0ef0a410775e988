/*
 * Builds a send-message request from an Inbox SendMessage. The request holds the message type as
 * an integer, the receivers as portal ids, and any gate item request or response reduced to a
 * location id. The okay reply is ignored.
 */
using UnityEngine;
using System.Collections.Generic;
using Inbox;
using ClientConnection;
using ClientConnection.EnumTypes;

namespace ClientConnection
{
    public class MessageSendMessageRequest : MessageQuery<SendMessageRequest, OkayResponse>
    {
        public MessageSendMessageRequest(SendMessage message) : base(EMessageCode.SendMessageRequest, EMessageCode.OkayResponse)
        {
            // Receivers are mapped in order to their PortalId strings, so the array keeps the
            // order of message.receivers.
            List<string> receivers = new List<string>();
            foreach (Model.Profile player in message.receivers)
            {
                receivers.Add(player.PortalId);
            }
            m_data = new SendMessageRequest()
            {
                messageType = (int)message.type,
                receivers = receivers.ToArray()
            };

            // Each gate item part is attached only when it is present; otherwise that field of the
            // request stays unset.
            if (message.gateItemRequest != null)
            {
                m_data.gateItemRequest = new GateItemRequest
                {
                    locationId = message.gateItemRequest.location.Id
                };
            }
            if (message.gateItemResponse != null)
            {
                m_data.gateItemResponse = new GateItemResponse
                {
                    locationId = message.gateItemResponse.location.Id
                };
            }
        }

        protected override void HandleExpectedResponse(OkayResponse msg)
        {
        }
    }
}
