// Stand-in for the Heyzap ads SDK (Heyzap.HeyzapAds, HZIncentivizedAd, HZIncentivizedShowOptions):
// no ad network is reached, so no rewarded ad is ever available, shown or rewarded. A fetch ends
// in "fetch_failed" and a show in "failed", told to the display listener as the SDK does.
using System.Collections.Generic;

namespace Heyzap
{
	public static class HeyzapAds
	{
		public const int FLAG_DISABLE_AUTOMATIC_FETCHING = 1 << 0;

		// There is no ad network to start.
		public static void Start( string publisher_id, int options )
		{
		}

		// Nothing to show: there is no mediation suite and no SDK log here.
		public static void ShowMediationTestSuite()
		{
		}

		public static void ShowDebugLogs()
		{
		}
	}

	public class HZIncentivizedShowOptions
	{
		public string Tag = "default";
	}

	public static class HZIncentivizedAd
	{
		public delegate void AdDisplayListener( string state, string tag );

		private static AdDisplayListener m_listener;
		private static readonly Dictionary<string, string> m_customParameters = new Dictionary<string, string>();

		public static void SetDisplayListener( AdDisplayListener listener )
		{
			m_listener = listener;
		}

		public static bool IsAvailable()
		{
			return false;
		}

		public static void AddCustomParameter( string key, string value )
		{
			m_customParameters[key] = value;
		}

		public static void Fetch()
		{
			if ( m_listener != null )
				m_listener( "fetch_failed", "default" );
		}

		public static void ShowWithOptions( HZIncentivizedShowOptions showOptions )
		{
			if ( m_listener != null )
				m_listener( "failed", showOptions != null ? showOptions.Tag : "default" );
		}
	}
}
