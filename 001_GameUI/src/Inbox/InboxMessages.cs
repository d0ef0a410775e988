/*
 * Converts backend inbox messages into client-side ReceivedMessage objects and lets a gate-item
 * request be answered. fromBackend casts the backend type and wraps the sender in a Profile. It
 * builds request and response objects only when the backend message carries them, so either can
 * stay null. sendReply answers a request by sending a GATE_RESPONSE that echoes the request's
 * location. InboxMessages keeps one static list of received messages.
 */
using UnityEngine;
using System.Collections.Generic;
using ClientConnection;
using Items;
using Model;
using EnumTypes = ClientConnection.EnumTypes;
using Profile = Model.Profile;

namespace Inbox {
	public class ReceivedMessage {
		public EnumTypes.InternalMessageType type;
		public Profile sender;
		public GateItemRequest gateItemRequest;
		public GateItemResponse gateItemResponse;

		public void fromBackend(ClientConnection.ReceivedMessage message) {
			type = (EnumTypes.InternalMessageType) message.type;
			sender = new Profile(message.sender);
			if (message.gateItemRequest != null) {
				gateItemRequest = new GateItemRequest();
				gateItemRequest.fromBackend(message.gateItemRequest);
			}
			if (message.gateItemResponse != null) {
				gateItemResponse = new GateItemResponse();
				gateItemResponse.fromBackend(message.gateItemResponse);
			}
		}

		public void sendReply() {
			// A wrong type only logs a warning and does not return, so the method still sends a
			// reply if gateItemRequest is filled.
			if (type != EnumTypes.InternalMessageType.GATE_REQUEST) {
				Log.Warning("Cannot reply to message type " + type);
			}
			if (gateItemRequest == null) {
				Log.Warning("Message type was GATE_REQUEST, but gateItemRequest not filled");
				return;
			}
			// The reply has a single receiver, the original sender, and carries only the location
			// taken from the request.
			Network.AskQuery(new MessageSendMessageRequest(new SendMessage {
				type = EnumTypes.InternalMessageType.GATE_RESPONSE,
				receivers = new List<Profile> {sender},
				gateItemResponse = new GateItemResponse {
					location = gateItemRequest.location
				}}));
		}
	}

	/// <summary>
	/// Outgoing message shape: the receivers list starts empty, and the request and response
	/// payloads are optional.
	/// </summary>
	public class SendMessage {

		public EnumTypes.InternalMessageType type;
        public List<Model.Profile> receivers = new List<Model.Profile>();
		public GateItemRequest gateItemRequest;
		public GateItemResponse gateItemResponse;
	}

	public static class InboxMessages {
		public static List<ReceivedMessage> messages = new List<ReceivedMessage>();
	}
}
