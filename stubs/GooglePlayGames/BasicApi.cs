// Stand-in for the Google Play Games plugin for Unity (GooglePlayGames.BasicApi): the client
// configuration and the data source of a saved game request.
namespace GooglePlayGames.BasicApi
{
	public enum DataSource
	{
		ReadCacheOrNetwork,
		ReadNetworkOnly
	}

	public class PlayGamesClientConfiguration
	{
		public bool EnableSavedGames;

		public class Builder
		{
			private bool SavedGamesEnabled;

			public Builder EnableSavedGames()
			{
				SavedGamesEnabled = true;
				return this;
			}

			public PlayGamesClientConfiguration Build()
			{
				return new PlayGamesClientConfiguration { EnableSavedGames = SavedGamesEnabled };
			}
		}
	}
}
