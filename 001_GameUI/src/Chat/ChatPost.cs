/*
 * Stores one received post with its author profile and owning channel, so the post can report
 * itself through that channel.
 */
using LHNetwork;
using Model;

namespace Chat {
	public class ChatPost {

		public string id;
		public string payload;
		public int timestamp;
		public Model.Profile player;
		public ChatChannel channel;
		
		public ChatPost( string id, string playerId, string payload, int timestamp, ChatChannel channel ) {
			this.player = new Profile( playerId );
			this.timestamp = timestamp;
			this.payload = payload;
			this.id = id;
			this.channel = channel;
		}

		public void report() {
			channel.reportPost( this );
		}
		
	}
}
