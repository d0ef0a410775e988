// The engine's stand-in: Social and UnityEngine.SocialPlatforms: with no game service here, the local user never signs in.
using System;

namespace UnityEngine.SocialPlatforms
{
	public interface IUserProfile { string id { get; } }
	public interface ILocalUser : IUserProfile { void Authenticate(Action<bool> callback); }
	public interface ISocialPlatform
	{
		ILocalUser localUser { get; }
		void ReportProgress(string achievementID, double progress, Action<bool> callback);
		void ReportScore(long score, string board, Action<bool> callback);
	}

	// The platform used when none is set: there is nothing to sign in to, so sign-in and reports answer false.
	public class Local : ISocialPlatform
	{
		sealed class User : ILocalUser
		{
			public void Authenticate(Action<bool> callback) { callback?.Invoke(false); }
			public string id { get { return "0"; } }
		}
		public ILocalUser localUser { get; } = new User();
		public void ReportProgress(string achievementID, double progress, Action<bool> callback) { callback?.Invoke(false); }
		public void ReportScore(long score, string board, Action<bool> callback) { callback?.Invoke(false); }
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
	}
}
