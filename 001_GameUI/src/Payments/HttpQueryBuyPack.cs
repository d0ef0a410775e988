using LHNetwork;
using System.Collections.Generic;
using System;
using UnityEngine;
using ClientConnection;
using GoldPacks;

namespace Payments
{
	/// <summary>
	/// Asks the server to open a transaction for a store product at its store price; the
	/// transaction id of the reply (a PC_Init_Reply) goes to the callback.
	/// </summary>
	public class HttpQueryBuyPack : HttpQuery
	{
		private string m_sessionID;
		private string m_productId;
		private string m_price;
		private string m_currency;

		private Action<string> m_cb;

		public HttpQueryBuyPack( string sessionID, string productId, string price, string currency, Action<string> cb )
			: base(LHNetwork.UrlType.INIT_TRANSACTION)
		{
			Log.Info("HttpQueryBuyPack: productId=" + productId, Log.ECategory.DEFAULT);
			m_sessionID = sessionID;
			m_productId = productId;
			m_price = price;
			m_currency = currency;
			m_cb = cb;
		}

		public override Dictionary<string,string> getFields()
		{
			return new Dictionary<string, string> ()
			{
				{"sessionId", m_sessionID},
				{"productId", m_productId},
				{"price", m_price},
				{"currency", m_currency}
			};
		}

		public override void handleError( WWW www )
		{
			Log.Warning( "Error at payments (BuyPack): " + www.error );
		}

		public override void handleOK( WWW www )
		{
			PC_Init_Reply reply = Serialization.Deserialize<PC_Init_Reply>(www.bytes);
			Log.Info("HttpQueryBuyPack handleOK: " + reply.txid, Log.ECategory.DEFAULT);
			m_cb(reply.txid);
		}
	}
}
