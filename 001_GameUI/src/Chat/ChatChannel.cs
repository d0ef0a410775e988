/*
 * Holds one channel's token, server URL, poll iterator and local posts, and sends post and report
 * requests for it through HttpMessenger with no response callback.
 */
using LHNetwork;
using System.Collections.Generic;
using UnityEngine;

namespace Chat {
	public class ChatChannel {

		public static int prio;
		public string channelName;
		public string token;
		public string iterator;
		public string url;
		/// <summary>
		/// Oldest first: addPost appends at the end and removePost takes from the front.
		/// </summary>
		public List<ChatPost> posts;

		public ChatChannel( string channelName, string token, string url ) {
			this.channelName = channelName;
			this.token = token;
			this.url = url;
			this.posts = new List<ChatPost>();
		}

		public void post( string payload ) {
			MessageChatRequest messageChatRequest = new MessageChatRequest( MessageChatRequest.ChatRequestType.POST, null, this.url, this, payload );
			HttpMessenger.Get.askQuery( messageChatRequest );
		}

		public void addPost( ChatPost post ) {
			this.posts.Add( post );
		}

		/// <summary>
		/// On an empty list, posts[0] throws ArgumentOutOfRangeException.
		/// </summary>
		public ChatPost removePost() {
			ChatPost post = posts[0];
			posts.RemoveAt( 0 );
			return post;
		}

		public void reportPost( ChatPost post ) {
			MessageChatRequest messageChatRequest = new MessageChatRequest( MessageChatRequest.ChatRequestType.REPORT, null, this.url, this, post );
			HttpMessenger.Get.askQuery( messageChatRequest );
		}
	}
}
