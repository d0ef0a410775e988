/*
 * Client copy of the championships info reply: the current championship or null, only the first
 * entry of previous, and the wait before the next query, which is 60 seconds when the server gives
 * none.
 */
namespace Championships
{
	public class ModelChampionshipsInfo
	{
		public int nextQuerySeconds = 0;
		public ModelChampionship current = null;
		public ModelChampionship previous = null;

		public static ModelChampionshipsInfo fromServer(ClientConnection.ResponseChampionshipsInfo info)
		{
			ModelChampionshipsInfo model = new ModelChampionshipsInfo();
			model.nextQuerySeconds = info.nextQuerySeconds != null ? (int)info.nextQuerySeconds : 60;
			model.current = ModelChampionship.fromServer(info.current);
			if (info.previous != null
				&& info.previous.Length > 0)
			{
				model.previous = ModelChampionship.fromServer(info.previous[0]);
			}

			return model;
		}
	}
}
