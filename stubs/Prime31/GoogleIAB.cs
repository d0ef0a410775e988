// Stand-in for Prime31's Google In-App Billing plugin (Prime31.GoogleIAB, Prime31.GooglePurchase):
// there is no store here and nothing has been purchased, so there is nothing to consume.
namespace Prime31
{
	public class GooglePurchase
	{
		public string productId;
		public string originalJson;
		public string signature;
	}

	public static class GoogleIAB
	{
		// Nothing was purchased, so no purchase of this product is owned and none is consumed.
		public static void consumeProduct( string sku )
		{
		}
	}
}
