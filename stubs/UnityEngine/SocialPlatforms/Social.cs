// The engine's stand-in: Social and UnityEngine.SocialPlatforms: with no game service here, the local user never signs in.
using System;

namespace UnityEngine.SocialPlatforms
{
	public interface IUserProfile
	{
		string userName { get; }
		string id { get; }
		bool isFriend { get; }
		UserState state { get; }
		Texture2D image { get; }
	}
	public enum UserState { Online, OnlineAndAway, OnlineAndBusy, Offline, Playing }

	public interface ILocalUser : IUserProfile
	{
		void Authenticate(Action<bool> callback);
		void Authenticate(Action<bool, string> callback);
		IUserProfile[] friends { get; }
		bool authenticated { get; }
		bool underage { get; }
	}

	public interface ISocialPlatform
	{
		ILocalUser localUser { get; }
		void ReportProgress(string achievementID, double progress, Action<bool> callback);
		void ReportScore(long score, string board, Action<bool> callback);
		void ShowAchievementsUI();
		void ShowLeaderboardUI();
	}

	// The platform used when none is set: nothing to sign in to, so every request answers false.
	public class Local : ISocialPlatform
	{
		sealed class User : ILocalUser
		{
			public void Authenticate(Action<bool> callback) { callback?.Invoke(false); }
			public void Authenticate(Action<bool, string> callback) { callback?.Invoke(false, "No social platform is available."); }
			public IUserProfile[] friends { get { return new IUserProfile[0]; } }
			public bool authenticated { get { return false; } }
			public bool underage { get { return false; } }
			public string userName { get { return ""; } }
			public string id { get { return "0"; } }
			public bool isFriend { get { return false; } }
			public UserState state { get { return UserState.Offline; } }
			public Texture2D image { get { return null; } }
		}
		readonly User m_User = new User();
		public ILocalUser localUser { get { return m_User; } }
		public void ReportProgress(string achievementID, double progress, Action<bool> callback) { callback?.Invoke(false); }
		public void ReportScore(long score, string board, Action<bool> callback) { callback?.Invoke(false); }
		public void ShowAchievementsUI() { }
		public void ShowLeaderboardUI() { }
	}
}

namespace UnityEngine
{
	using UnityEngine.SocialPlatforms;

	public static class Social
	{
		static ISocialPlatform s_Active;
		public static ISocialPlatform Active { get { return s_Active ?? (s_Active = new Local()); } set { s_Active = value; } }
		public static ILocalUser localUser { get { return Active.localUser; } }
		public static void ReportProgress(string achievementID, double progress, Action<bool> callback) { Active.ReportProgress(achievementID, progress, callback); }
		public static void ReportScore(long score, string board, Action<bool> callback) { Active.ReportScore(score, board, callback); }
		public static void ShowAchievementsUI() { Active.ShowAchievementsUI(); }
		public static void ShowLeaderboardUI() { Active.ShowLeaderboardUI(); }
	}
}
