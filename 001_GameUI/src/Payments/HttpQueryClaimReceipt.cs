using LHNetwork;
using System.Collections.Generic;
using System;
using UnityEngine;

namespace Payments
{
	/// <summary>
	/// Posts a Google Play purchase (its original JSON and signature) and reports through the
	/// callback whether the server accepted it; the Android twin of HttpQueryClaimReceiptIos.
	/// </summary>
	public class HttpQueryClaimReceipt : HttpQuery
	{
		private string m_sessionID;
		private string m_originalJson;
		private string m_signature;

		private Action<bool> m_cb;

		public HttpQueryClaimReceipt( string sessionID, string originalJson, string signature, Action<bool> cb )
			: base(LHNetwork.UrlType.FINISH_TRANSACTION)
		{
			Log.Info("HttpQueryClaimReceipt", Log.ECategory.DEFAULT);
			m_sessionID = sessionID;
			m_originalJson = originalJson;
			m_signature = signature;
			m_cb = cb;
		}

		public override Dictionary<string,string> getFields()
		{
			return new Dictionary<string, string> ()
			{
				{"sessionId", m_sessionID},
				{"receipt", m_originalJson},
				{"signature", m_signature}
			};
		}

		public override void handleError( WWW www )
		{
			Log.Warning( "Error at payments (ClaimReceipt): " + www.error );
		}

		public override void handleOK( WWW www )
		{
			var data = SimpleJSON.JSON.Parse(www.text);
			Log.Info("Response status: " + data["status"].Value, Log.ECategory.DEFAULT);

			m_cb(data["status"].Value == "ok");
		}
	}
}
