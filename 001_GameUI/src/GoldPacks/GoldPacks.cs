/*
 * Holds the shop catalogue of gold packs, item packs and subscriptions, fetched from the server
 * and filled with store prices. refreshGoldpacks sends the query, and onGoldPacksResponse passes
 * the reply to fromServer. fromServer rebuilds the three lists, collects their ids and asks
 * LHPayments for products. Each returned price is copied onto the matching pack before the refresh
 * listeners run. Two pending flags stop a new query while either the server or the store request
 * is in flight. update re-queries once the server-given expiry has run out.
 */
using UnityEngine;
using System;
using System.Linq;
using System.Collections.Generic;
using Payments;
using Model;
using ClientConnection;
using BasicTypes;
using SocialConnection;
using Items;
using LHNetwork;

namespace GoldPacks
{
	public class APack
	{
		public string id;
		public string portalMoney;
		public string currency;
		
		/// <summary>
		/// Called from the store-products callback in fromServer, so portalMoney and currency keep
		/// their previous values until the store answers for this id.
		/// </summary>
		public void addStoreData(Payments.Product product)
		{
			this.portalMoney = product.price;
			this.currency = product.currency;
		}
	}

	public class GoldPack : APack
	{
		public uint premium;
		public uint premiumExtra;
		 
		public uint order;
		public string tag;
		public string icon;
		
		public string promotion;
		public uint promotionPercent;
		public uint promotionSecondsLeft;
		public float receiveTime;
		
		public string iTunesTier;
		
		/// <summary>
		/// The countdown runs from the value received with the pack: 600 left, received at 100 and
		/// asked at 160 gives 540. time must come from the Time.realtimeSinceStartup clock used for
		/// receiveTime.
		/// </summary>
		public float getPromotionSecondsLeft(float time)
		{
			return this.promotionSecondsLeft - (time - this.receiveTime);
		}
		
		/// <summary>
		/// smallCurrency scales by 0.01, and whole results print without decimals: 1999 with
		/// smallCurrency and "usd" gives "19.99 USD", while 5 without smallCurrency gives "5 USD".
		/// </summary>
		public static string getHumanReadablePortalMoney(uint portalMoney, bool smallCurrency, string currency)
		{
			float calCurrency = portalMoney;
			if (smallCurrency)
				calCurrency *= 0.01f;
			
			string strCalCurrency = (calCurrency > Mathf.Floor(calCurrency)) ? calCurrency.ToString("0.00") : calCurrency.ToString("0");
			
			return strCalCurrency + " " + currency.ToUpper();
		}
		
		/// <summary>
		/// Null numeric fields become 0, and null or empty tag and promotion become String.Empty.
		/// receiveTime stamps arrival for getPromotionSecondsLeft.
		/// </summary>
		public static GoldPack fromServer(PC_Model_Reply.GPM_Goldpack gpack)
		{
			GoldPack result = new GoldPack();
			result.id = gpack.id;
			result.premium = gpack.premium;
			result.premiumExtra = gpack.premiumExtra == null ? 0 : (uint)gpack.premiumExtra;
			result.icon = gpack.icon;
			result.order = gpack.order;
			result.tag = String.IsNullOrEmpty(gpack.tag)? String.Empty : gpack.tag;
			result.promotion = String.IsNullOrEmpty(gpack.promotion) ? String.Empty : gpack.promotion;
			result.promotionPercent = gpack.promotionPercent == null ? 0 : (uint)gpack.promotionPercent;
			result.promotionSecondsLeft = gpack.promotionSecondsLeft == null ? 0: (uint)gpack.promotionSecondsLeft;
			result.receiveTime = Time.realtimeSinceStartup;
			result.iTunesTier = gpack.iTunesTier;
			return result;
		}
	}
	
	public class GoldPacksModel
	{
		public delegate void OnRefreshGoldpacks(GoldPacksModel model);
		
		public static GoldPacksModel Get { get { return GameContext.Get.goldpacksModel; } }
		
		public List<GoldPack> goldPacks = new List<GoldPack>();
		public List<ItemPack> itemPacks = new List<ItemPack>();
		public List<Sub> subs = new List<Sub>();
		
		/// <summary>
		/// This is the validity reported by the last reply. Zero makes getExpiry return 0, so
		/// update never triggers a refresh.
		/// </summary>
		private float m_expiry_from_server = 0;
		private float m_expiry_receive_time;
		private OnRefreshGoldpacks m_listeners;
		/// <summary>
		/// Starts true, so update does nothing until refreshGoldpacks is first called.
		/// </summary>
		private bool m_autisticMode = true;
		
		private bool m_queryForGoldpacksIsPending;
		/// <summary>
		/// Set at the start of fromServer and cleared only in the store callback, so it blocks
		/// refreshes until the store answers.
		/// </summary>
		private bool m_queryForStoreIsPending;
		private List<string> pendingBuyRequests = new List<string>();
		public delegate	void OnBuySuccess(string txid);
		private OnBuySuccess m_goldPackBuyListeners;
		
		public float getReceiveTime() { return m_expiry_receive_time; }
		/// <summary>
		/// For example, an expiry of 300 received at 50 and asked at 400 gives -50, and a negative
		/// result makes update refresh.
		/// </summary>
		public float getExpiry(float t)
		{
			if (this.m_expiry_from_server != 0)
				return this.m_expiry_from_server - (t - this.m_expiry_receive_time);
				
			return 0;
		}
		
		public void addGoldpacksListener(OnRefreshGoldpacks listener)
		{
			this.m_listeners += listener;
		}
		
		public void removeGoldpacksListener(OnRefreshGoldpacks listener)
		{
			this.m_listeners -= listener;
		}
		
		public void refreshGoldpacks()
		{
			m_autisticMode = false;
			// While either request is pending, the call is dropped, although m_autisticMode has
			// already been cleared above.
			if (!this.m_queryForGoldpacksIsPending && !this.m_queryForStoreIsPending)
			{
				this.m_queryForGoldpacksIsPending = true;
				LHNetwork.HttpMessenger.Get.askQuery(new HttpQueryGoldPacks(SocialConnection.SocialApi.Instance.startupInfo.sessionId, new HttpQueryGoldPacks.OnResponse(this.onGoldPacksResponse)));
			}
		}
		
		private void onGoldPacksResponse(PC_Model_Reply modelReply)
		{
			this.m_queryForGoldpacksIsPending = false;
			fromServer(modelReply);
			// The ad network is initialised with the reply's gameId after every response, not only
			// the first.
			GameContext.Get.adNetwork.init(modelReply.gameId);
		}
		
		public void update()
		{
			if (m_autisticMode)
				return;
			float time = Time.realtimeSinceStartup;
			if (!this.m_queryForGoldpacksIsPending && !this.m_queryForStoreIsPending && this.getExpiry(time) < 0)
				this.refreshGoldpacks();
		}
		
		public void addBuyRequest(string txid)
		{
			// The txid is only queued here, and the periodic gold refresh job is restarted.
			this.pendingBuyRequests.Add(txid);
			startRefreshingGold();
		}
		
		public void startRefreshingGold()
		{
            PeriodicJobs.RefreshGoldFromServer.Get.restart();
		}
		
		public void addBuyListener(OnBuySuccess callback)
		{
			this.m_goldPackBuyListeners += callback;
		}
		
		public void removeBuyListener(OnBuySuccess callback)
		{
			this.m_goldPackBuyListeners -= callback;
		}

		internal void fromServer(PC_Model_Reply modelReply)
        {
            // Set before the lists are rebuilt, so update and refreshGoldpacks stay idle until the
            // store callback clears it.
            m_queryForStoreIsPending = true;
			m_expiry_from_server = modelReply.expirytime;
			m_expiry_receive_time = Time.realtimeSinceStartup;
			List<string> tmpProductIds = new List<string>();
			goldPacks.Clear();
			if (modelReply.goldpacks != null)
				for (int i = 0; i < modelReply.goldpacks.Length; ++i)
				{
					GoldPack goldpack = GoldPack.fromServer(modelReply.goldpacks[i]);
					goldPacks.Add(goldpack);
					tmpProductIds.Add(goldpack.id);
				}
			// Aggregate throws on an empty sequence, so the log is skipped when there are no gold
			// packs. Only gold pack ids are logged, because item pack and sub ids are added later.
			if (tmpProductIds.Count > 0)
				Log.Info("Goldpack ids to be sent to google: " + tmpProductIds.Aggregate((workingSentence, next) => workingSentence + ", " + next));
            itemPacks.Clear();
			if (modelReply.itempacks != null)
                for (int i = 0; i < modelReply.itempacks.Length; ++i)
                {
                    ItemPack itempack = ItemPack.fromServer(modelReply.itempacks[i]);
                    itemPacks.Add(itempack);
					tmpProductIds.Add(itempack.id);
                }
            subs.Clear();
			if (modelReply.subs != null)
                for (int i = 0; i < modelReply.subs.Length; ++i)
                {
                    Sub sub = Sub.fromServer(modelReply.subs[i]);
                    subs.Add(sub);
					tmpProductIds.Add(sub.id);
				}
			// All ids go out in one request. Returned products with no matching pack are skipped,
			// and listeners run only after the prices have been copied.
			LHPayments.Get.GetProducts(tmpProductIds, delegate(List<Product> products) {
				Log.Info("Goldpack products returned, count: " + products.Count);
                foreach (var item in products)
                {
                	Log.Info("Goldpack id returned: " + item.id);
                    var p = findProduct(item.id);
                    if (p != null)
                    {
                        p.addStoreData(item);
                    }
                }
                m_queryForStoreIsPending = false;
                if (m_listeners != null)
                    m_listeners(this);
            });
		}
		
	    /// <summary>
	    /// A pack matches on its exact id or on the search id plus "." plus its iTunesTier:
	    /// searching "gems" finds a stored "gems.t5" whose tier is "t5".
	    /// </summary>
	    public ItemPack findItemPack(string itemPackId)
	    {
	        for (int i = 0; i < itemPacks.Count; ++i)
	            if (itemPacks[i].id == itemPackId || itemPacks[i].id == itemPackId + "." + itemPacks[i].iTunesTier)
	                return itemPacks[i];
	        return null;
	    }
		
		public Sub findSub(string id)
		{
	        for (int i = 0; i < subs.Count; ++i)
	            if (subs[i].id == id || subs[i].id == id + "." + subs[i].iTunesTier)
	                return subs[i];
	        return null;
	    }

        /// <summary>
        /// Unlike findSub, this matches modelId exactly, with no tier suffix.
        /// </summary>
        public Sub findSubByModelId(string id)
        {
            for (int i = 0; i < subs.Count; ++i)
                if (subs[i].modelId == id)
                    return subs[i];
            return null;
        }
		
		/// <summary>
		/// Searches item packs, then gold packs, then subs with the same id-or-tier rule, so an id
		/// present in several lists resolves to the first list searched.
		/// </summary>
		public APack findProduct(string id)
		{
			for (int i = 0; i < itemPacks.Count; ++i)
				if (itemPacks[i].id == id || itemPacks[i].id == id + "." + itemPacks[i].iTunesTier)
					return itemPacks[i];
				
			for (int i = 0; i < goldPacks.Count; ++i)
				if (goldPacks[i].id == id || goldPacks[i].id == id + "." + goldPacks[i].iTunesTier)
					return goldPacks[i];
                  		
			for (int i = 0; i < subs.Count; ++i)
				if (subs[i].id == id || subs[i].id == id + "." + subs[i].iTunesTier)
					return subs[i];
				
			return null;
		}
		
		/// <summary>
		/// Logs an error and returns null when no Item has this xml id; otherwise it returns the
		/// result of ShopItem.findByItem.
		/// </summary>
		public static Items.ShopItem findShopItemFromXmlId(string xmlId)
		{
			Items.Item iitem = Items.Item.findItemByXmlid(xmlId);
			if (iitem == null)
			{
				Log.Error("can not find item of such id: " + xmlId);
				return null;
			}
			
			var sitem = Items.ShopItem.findByItem(iitem);
			return sitem;
		}
	}
}
