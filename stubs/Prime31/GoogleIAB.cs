// Stand-in for Prime31's Google In-App Billing plugin (Prime31.GoogleIAB, GoogleIABManager, GooglePurchase,
// GoogleSkuInfo): there is no store here. Billing is supported; the store lists each product asked for at
// one nominal price, and owns no purchase of the player; a purchase is not paid: it ends with
// purchaseFailedEvent. Only a test's own call (payPurchasesForTest) makes purchases come back paid.
// Each answer is an event raised before the call returns.
using System;
using System.Collections.Generic;

namespace Prime31
{
	public class GooglePurchase
	{
		public string productId;
		public string orderId;
		public string developerPayload;
		public string originalJson;
		public string signature;
	}

	public class GoogleSkuInfo
	{
		public string productId;
		public string title;
		public string price;
		public string priceCurrencyCode;
	}

	public static class GoogleIABManager
	{
		public static event Action billingSupportedEvent;
		public static event Action<List<GooglePurchase>, List<GoogleSkuInfo>> queryInventorySucceededEvent;
		public static event Action<GooglePurchase> purchaseSucceededEvent;
		public static event Action<string, int> purchaseFailedEvent;

		internal static void billingSupported() { billingSupportedEvent?.Invoke(); }
		internal static void inventory(List<GoogleSkuInfo> skus) { queryInventorySucceededEvent?.Invoke(new List<GooglePurchase>(), skus); }
		internal static void purchaseSucceeded(GooglePurchase purchase) { purchaseSucceededEvent?.Invoke(purchase); }
		internal static void purchaseFailed(string error, int response) { purchaseFailedEvent?.Invoke(error, response); }
	}

	public static class GoogleIAB
	{
		// The store's answer "error" (BILLING_RESPONSE_RESULT_ERROR) to a purchase that is not paid.
		public const int NotPaid = 6;
		const string NominalPrice = "0.99", NominalCurrency = "USD";
		static bool s_paid;
		static int s_orders;

		// For a test only: the purchases that follow come back paid (true) or unpaid (false).
		public static void payPurchasesForTest(bool paid)
		{
			s_paid = paid;
		}

		public static void init(string publicKey)
		{
			GoogleIABManager.billingSupported();
		}

		public static void queryInventory(string[] skus)
		{
			var details = new List<GoogleSkuInfo>();
			foreach (var sku in skus)
				details.Add(new GoogleSkuInfo { productId = sku, title = sku, price = NominalPrice, priceCurrencyCode = NominalCurrency });
			GoogleIABManager.inventory(details);
		}

		public static void purchaseProduct(string sku, string developerPayload)
		{
			if (!s_paid)
			{
				GoogleIABManager.purchaseFailed("not paid: the billing stand-in takes no payment for " + sku, NotPaid);
				return;
			}
			string order = "stand-in." + ++s_orders;
			GoogleIABManager.purchaseSucceeded(new GooglePurchase
			{
				productId = sku,
				orderId = order,
				developerPayload = developerPayload,
				originalJson = "{\"orderId\":\"" + order + "\",\"productId\":\"" + sku + "\",\"developerPayload\":\"" + developerPayload + "\"}",
				signature = ""
			});
		}

		// A purchase that the stand-in made paid is forgotten once consumed; nothing else is owned.
		public static void consumeProduct(string sku)
		{
		}
	}
}
