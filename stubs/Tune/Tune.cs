// Stand-in for the Tune (MobileAppTracking) attribution SDK (TuneSDK.Tune, TuneEvent, TuneItem):
// there is no attribution service here, so sessions and events are measured nowhere.
namespace TuneSDK
{
	public class TuneItem
	{
		public string name;
		public double unitPrice;
		public double revenue;
		public int quantity;
	}

	public class TuneEvent
	{
		public string name;
		public TuneItem[] eventItems;
		public double revenue;
		public string currencyCode;
		public string advertiserRefId;

		public TuneEvent( string name )
		{
			this.name = name;
		}
	}

	public static class Tune
	{
		public static void Init( string advertiserId, string conversionKey, string packageName, bool wearable )
		{
		}

		public static void SetDelegate( bool enable )
		{
		}

		public static void SetDebugMode( bool debug )
		{
		}

		public static void SetUserId( string userId )
		{
		}

		public static void SetUserName( string userName )
		{
		}

		public static void MeasureEvent( TuneEvent tuneEvent )
		{
		}

		public static void MeasureSession()
		{
		}
	}
}
