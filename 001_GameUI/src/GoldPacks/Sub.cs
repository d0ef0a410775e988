/*
 * Pack type built from a server GPM_Sub entry, copying its id, iTunes tier and model id.
 */
using ClientConnection;

namespace GoldPacks {
	public class Sub : APack {
		public string modelId;
		public string iTunesTier;
		
		public static Sub fromServer(PC_Model_Reply.GPM_Sub sub){
			Sub toReturn = new Sub{ id = sub.id, iTunesTier = sub.iTunesTier, modelId = sub.modelId };
			return toReturn;
		}
	}
}
