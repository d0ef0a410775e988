/*
 * Keeps chat in sync with a chat server through a polling state machine that repeated update()
 * calls drive. The first step asks for per-channel tokens and a server URL. After that, a poll
 * request goes out each time the poll interval has passed. Each poll response appends new posts to
 * the channels, trims every channel to POST_LIMIT and reports additions and removals through the
 * delegates.
 */
using LHNetwork;
using SimpleJSON;
using System.Collections.Generic;

namespace Chat {

	public class Chat {
		/// <summary>
		/// Maximum posts kept per channel; onPollResponse trims anything beyond this after each
		/// poll.
		/// </summary>
		public const int POST_LIMIT = 100;
		public delegate void OnPostChange( ChatChannel channel, ChatPost post );
		public delegate void OnInitialized();
		private const int POLL_INTERVAL = 1;
		/// <summary>
		/// If a poll has had no response for this long, update() abandons it and returns to
		/// READY_FOR_POLL so a new poll can go out; same units as getNowUTS.
		/// </summary>
		private const int RESTART_POLL_INTERVAL = 100;

		public OnPostChange onNewPost;
		public OnPostChange onRemovePost;
		public OnInitialized onInitialized;
		private static Chat singleton;
		public ChatState chatState;
		public List<ChatChannel> channels;
		private string url;

		/// <summary>
		/// Time the last poll was sent; it starts at 0, so the first poll goes out at once.
		/// </summary>
		private int lastPollTs;

		public Chat() {
		}

		public static Chat Get {
			get {
				// Lazily creates one shared instance on first access.
				if (singleton == null) {
					singleton = new Chat();
				}
				return singleton;
			}
		}

		public void initChannels() {
			chatState = ChatState.INITIALIZING;
			// channels and url are only set inside this callback, so no poll is sent until the
			// token response arrives.
			Network.AskQuery( new ClientConnection.MessageChatToken( ( ClientConnection.ChatTokenResponse response ) => {
				this.channels = new List<ChatChannel>();
				foreach ( ClientConnection.ChatTokenResponse.ChatToken chatToken in response.tokens ) {
					ChatChannel channel = new ChatChannel( chatToken.channel, chatToken.token, response.url );
					this.channels.Add( channel );
				}
				this.url = response.url;
				chatState = ChatState.READY_FOR_POLL;
				if ( this.onInitialized != null ) {
					this.onInitialized();
				}
			} ) );
		}

		/// <summary>
		/// Call this repeatedly; each call performs at most one step of the state machine.
		/// </summary>
		public void update() {
			switch ( chatState ) {
				case ChatState.UNINITIALIZED:
					initChannels();
					break;
				case ChatState.INITIALIZING:
					break;
				case ChatState.READY_FOR_POLL:
					poll();
					break;
				case ChatState.POLLING:
					int now = BasicTypes.TimeStamp.getNowUTS();
					// For example, a poll sent at 500 is abandoned once now exceeds 600.
					if ( now > this.lastPollTs + RESTART_POLL_INTERVAL ) {
						chatState = ChatState.READY_FOR_POLL;
					}
					break;
			}
		}

		private void poll() {
			int now = BasicTypes.TimeStamp.getNowUTS();
			// The comparison is strict: with lastPollTs at 500, the next poll goes out when now
			// reaches 502.
			if ( now > this.lastPollTs + POLL_INTERVAL ) {
				chatState = ChatState.POLLING;
				lastPollTs = now;
				MessageChatRequest messageChatRequest = new MessageChatRequest( MessageChatRequest.ChatRequestType.POLL, this.onPollResponse, this.url, this.channels );
				HttpMessenger.Get.askQuery( messageChatRequest );
			}
		}

		private void onPollResponse( UnityEngine.WWW www ) {
			JSONNode response = JSON.Parse( System.Text.Encoding.Default.GetString( www.bytes ) );
			JSONNode result = response["result"];

			if ( result.Count > 0 ) {

				for ( int channelIndex = 0; channelIndex < result.Count; channelIndex++ ) {
					// result is indexed by position in channels, so the reply must list channels
					// in the same order as the token response.
					channels[channelIndex].iterator = result[channelIndex]["iterator"];
					JSONArray chatPosts = result[channelIndex]["posts"].AsArray;
					// Walks the array from last to first, so posts are added in reverse array
					// order.
					for ( int postIndex = chatPosts.Count - 1; postIndex >= 0; postIndex-- ) {
						JSONNode chatPost = chatPosts[postIndex];
						ChatPost post = new ChatPost( chatPost["id"], chatPost["clientId"], chatPost["payload"], chatPost["timestamp"].AsInt, channels[channelIndex] );
						channels[channelIndex].addPost( post );
						if ( this.onNewPost != null ) {
							this.onNewPost( channels[channelIndex], post );
						}
					}
					// For example, 103 posts gives 3 removals from the front; with 100 or fewer
					// the count is zero or negative and nothing is removed.
					int nrPostToRemove = channels[channelIndex].posts.Count - Chat.POST_LIMIT;
					for ( int i = 0; i < nrPostToRemove; i++ ) {
						ChatPost post = channels[channelIndex].removePost();
						if ( post != null && this.onRemovePost != null ) {
							this.onRemovePost( channels[channelIndex], post );
						}
					}
				}
			}
			// Reached even when result is empty, so the next update can poll again.
			chatState = ChatState.READY_FOR_POLL;
		}
	}
}
