// Stand-in for the Facebook SDK for Unity (Facebook.Unity.FB): there is no Facebook app here.
// Init completes locally (no login), app events are sent nowhere, and a deferred app link lookup
// answers with no link.
using System.Collections.Generic;

namespace Facebook.Unity
{
	public delegate void InitDelegate();

	public delegate void FacebookDelegate<T>( T result );

	public interface IAppLinkResult
	{
		string Url { get; }
		string TargetUrl { get; }
	}

	public static class FB
	{
		public static bool IsInitialized { get; private set; }

		public static void Init( InitDelegate onInitComplete = null )
		{
			IsInitialized = true;
			if ( onInitComplete != null )
				onInitComplete();
		}

		// App events go nowhere: there is no Facebook app to log them to.
		public static void ActivateApp()
		{
		}

		public static void LogPurchase( float logPurchase, string currency = null, Dictionary<string, object> parameters = null )
		{
		}

		public static void LogAppEvent( string logEvent, float? valueToSum = null, Dictionary<string, object> parameters = null )
		{
		}

		public static class Mobile
		{
			// No app link was followed to this install: the result holds no URL.
			public static void FetchDeferredAppLinkData( FacebookDelegate<IAppLinkResult> callback )
			{
				if ( callback != null )
					callback( new AppLinkResult() );
			}
		}

		private sealed class AppLinkResult : IAppLinkResult
		{
			public string Url { get { return null; } }
			public string TargetUrl { get { return null; } }
		}
	}
}
