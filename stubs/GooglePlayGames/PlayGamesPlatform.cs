// Stand-in for the Google Play Games plugin for Unity (GooglePlayGames.PlayGamesPlatform): there is
// no Play Games service here, so no player is ever signed in (its local user answers as the
// engine's local platform does), and every saved game request answers AuthenticationError.
using System;
using GooglePlayGames.BasicApi;
using GooglePlayGames.BasicApi.SavedGame;
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames
{
	public class PlayGamesPlatform : ISocialPlatform
	{
		private static PlayGamesPlatform sInstance;

		private readonly ISavedGameClient m_SavedGameClient = new NotSignedInSavedGameClient();
		private readonly ISocialPlatform m_NotSignedIn = new Local();

		public static bool DebugLogEnabled { get; set; }

		public static PlayGamesPlatform Instance
		{
			get
			{
				if ( sInstance == null )
					sInstance = new PlayGamesPlatform();
				return sInstance;
			}
		}

		public static void InitializeInstance( PlayGamesClientConfiguration configuration )
		{
			sInstance = new PlayGamesPlatform();
		}

		public static PlayGamesPlatform Activate()
		{
			Social.Active = Instance;
			return Instance;
		}

		public ILocalUser localUser
		{
			get { return m_NotSignedIn.localUser; }
		}

		public void ReportProgress( string achievementID, double progress, Action<bool> callback )
		{
			m_NotSignedIn.ReportProgress( achievementID, progress, callback );
		}

		public void ReportScore( long score, string board, Action<bool> callback )
		{
			m_NotSignedIn.ReportScore( score, board, callback );
		}

		public void ShowAchievementsUI()
		{
		}

		public void ShowLeaderboardUI()
		{
		}

		public ISavedGameClient SavedGame
		{
			get { return m_SavedGameClient; }
		}

		// Never signed in, so there is nothing to sign out of.
		public void SignOut()
		{
		}
	}
}
