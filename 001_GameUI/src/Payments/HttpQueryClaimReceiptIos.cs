/*
 * Sends an iOS purchase receipt to the server's finish-transaction endpoint and reports whether it
 * was accepted. The constructor stores the session, product, receipt and pricing values, getFields
 * turns them into named request fields, and handleOK parses the JSON reply. The callback gets true
 * only when the reply's status equals "ok"; handleError only logs, and it does not call the
 * callback.
 */
using LHNetwork;
using System.Collections.Generic;
using System;
using UnityEngine;

namespace Payments
{
	public class HttpQueryClaimReceiptIos : HttpQuery
	{
		private string m_sessionID;
		private string m_productId;
		private string m_receipt;
		private string m_price;
		private string m_currency;
		private string m_countryCode;

		private Action<bool> m_cb;

		public HttpQueryClaimReceiptIos( string sessionID, string productId, string receipt, string price, string currency, string countryCode, Action<bool> cb ) 
			: base(LHNetwork.UrlType.FINISH_TRANSACTION_IOS)
		{
			Log.Info("HttpQueryClaimReceiptIos", Log.ECategory.DEFAULT);
			m_sessionID = sessionID;
			m_productId = productId;
			m_receipt = receipt;
			m_price = price;
			m_currency = currency;
			m_countryCode = countryCode;
			m_cb = cb;
		}

		public override Dictionary<string,string> getFields()
		{
			return new Dictionary<string, string> () 
			{
				{"sessionId", m_sessionID}, 
				{"productId", m_productId}, 
				{"receipt", m_receipt},
				{"price", m_price}, 
				{"currency", m_currency}, 
				{"countryCode", m_countryCode}
			}
			;
		}

		public override void handleError( WWW www )
		{
			Log.Warning( "Error at payments (ClaimReceipt): " + www.error );
		}

		public override void handleOK( WWW www )
		{
			Log.Info("HttpQueryClaimReceiptIos handleOK", Log.ECategory.DEFAULT);

			var data = SimpleJSON.JSON.Parse(www.text);
			Log.Info("Response status: " + data["status"].Value, Log.ECategory.DEFAULT);

			// Any other status, or a missing one, reports false.
			m_cb(data["status"].Value == "ok");
		}
	}
}
