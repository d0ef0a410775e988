/*
 * Two HTTP queries start a purchase on the INIT_TRANSACTION endpoint, one for a gold pack and one
 * for an item pack. Each sends the session id and pack id as fields, deserialises the reply as
 * PC_Init_Reply and passes its txid to SocialApi.initPayment. Errors are only logged as warnings,
 * so callers get no failure callback.
 */
using UnityEngine;
using System.Collections.Generic;
using LHNetwork;
using BasicTypes;
using Items;
using SocialConnection;
using ClientConnection;

namespace GoldPacks
{
	public class HttpQueryBuyGoldPack : HttpQuery
	{
		private string m_sessionID;
		private string m_goldPackID;
		
		public HttpQueryBuyGoldPack(string sessionID, string goldPackID) : base(UrlType.INIT_TRANSACTION)
		{
			Log.Info("HttpQueryBuyGoldPack: goldPackID=" + goldPackID);
			this.m_sessionID = sessionID;
			this.m_goldPackID = goldPackID.ToString();
		}
		
		public override Dictionary<string, string> getFields()
		{
			var result = new Dictionary<string, string>();

			result["sessionId"] = this.m_sessionID;
			// The field name is goldpackId here but itemPackId in the item pack query.
			result["goldpackId"] = this.m_goldPackID;

			return result;
		}
		
		public override void handleError(WWW www)
		{
			Log.Warning("Error at payments (BuyGoldPack): " + www.error);
		}
		
		public override void handleOK(WWW www)
		{
			PC_Init_Reply reply = Serialization.Deserialize<PC_Init_Reply>(www.bytes);
			Log.Info("HttpQueryBuyGoldpack handleOK: " + reply.txid);
			// The server-issued txid hands the transaction to the social layer's payment flow;
			// nothing is queued on GoldPacksModel here.
			SocialApi.Instance.initPayment(reply.txid);
		}
	}

	public class HttpQueryBuyItemPack : HttpQuery
	{
		private string m_sessionID;
		private string m_itemPackID;
		
		public HttpQueryBuyItemPack(string sessionID, string itemPackID) : base(UrlType.INIT_TRANSACTION)
		{
			Log.Info("HttpQueryBuyItemPack: itemPackID=" + itemPackID);
			this.m_sessionID = sessionID;
			this.m_itemPackID = itemPackID.ToString();
		}
		
		public override Dictionary<string, string> getFields()
		{
			var result = new Dictionary<string, string>();

			result["sessionId"] = this.m_sessionID;
			result["itemPackId"] = this.m_itemPackID;

			return result;
		}
		
		public override void handleError(WWW www)
		{
			Log.Warning("Error at payments (BuyItemPack): " + www.error);
		}
		
		public override void handleOK(WWW www)
		{
			PC_Init_Reply reply = Serialization.Deserialize<PC_Init_Reply>(www.bytes);
			Log.Info("HttpQueryBuyItemPack handleOK: " + reply.txid);
			// The handling matches the gold pack query: the txid goes straight to initPayment.
			SocialApi.Instance.initPayment(reply.txid);
		}
	}
}
