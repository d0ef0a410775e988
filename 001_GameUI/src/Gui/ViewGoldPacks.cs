/*
 * Builds the gold shop panel: a row of pack cards and a subscription box. ViewGoldPacks wraps each
 * injected card slot in a ViewGoldPack, gives it one GoldPackInfo, and forwards each card's buy
 * click as its own UserAction. The subscription box is filled from Model.Subscription. It shows
 * either the running subscription with its payout timer or the offer with its price. The
 * connector's Update calls back into the view every frame to keep that box current, and the
 * subscription buttons become BUY_SUB, COLLECT_SUB or SUB_INFO actions.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using UnityEngine.UI;
using Gui;

namespace Gui
{
	/// <summary>
	/// Data for one card: premium and premiumExtra are summed for the shown amount, currency is the
	/// price string split into a large and a small part, and order picks the icon.
	/// </summary>
	public class GoldPackInfo
	{
		public uint premium;
		public uint premiumExtra;
		public string currency;
		public string promotion;
		public uint promotionPercent;
		public float promotionSecondsLeft;
		public bool showPopularTag;
		public bool showBestTag;
		public string id;
		public uint order;
	}

	public class ViewConnectorGoldPack : ViewConnectorBase
	{
		public GameObject offerBest;
		public GameObject offerPopular;

		public GameObject promotionWrapper;
		public GameObject nonPromotionWrapper;

		public Text promotionText;
		public Text promotionOldValue;
		public Text promotionNewValue;
		public Text nonPromotionValue;
		public Text priceLarge;
		public Text priceSmall;
		public Text goldpackName;

		public Image[] icons;
		public Button buyButton;

		public Animator cardRotate;
	}

	public class ViewConnectorGoldPacks : ViewConnectorBase
	{
		public InjectPrefab[] goldpacks;

		public Text subDaysTotal;
		public Text subDay;
		public Text subDailyGold;
		public Text subBigPrice;
		public Text subSmallPrice;
		public Text subDescription;

		public Button subBtnBuy;
		public Button subBtnInfo;
		public Button subBtnCollect;

		public ViewConnectorTimer subTimer;
		public GameObject subPreBuy;
		public GameObject subPostBuy;
		public GameObject subIconNotification;

		/// <summary>
		/// Set by ViewGoldPacks and cleared in its dispose; Update invokes it once per frame while
		/// it is set.
		/// </summary>
		public System.Action updateCallback = null;

		void Update()
		{
			if (null != updateCallback)
				updateCallback();
		}
	}

	public class ViewGoldPack : ViewBase<ViewConnectorGoldPack>
	{
		public class UserAction
		{
			public enum EAction
			{
				BUY_PACK
			}
			public EAction action;
			public string goldPackId;
		}
		public delegate void OnUserAction(UserAction action);

		GoldPackInfo m_info;
		public OnUserAction onUserAction = null;

		public ViewGoldPack(ViewConnectorGoldPack readyConnector) : base(readyConnector)
		{
			// Earlier listeners are dropped first because updateGoldPacks wraps the same card
			// connector in a new ViewGoldPack on each call; without this one click would fire
			// every older wrapper too.
			connector.buyButton.onClick.RemoveAllListeners();
			connector.buyButton.onClick.AddListener(onClickBuy);
		}

		public override void dispose()
		{
			base.dispose();
		}

		public GoldPackInfo info {
			get { return m_info; }
			set
			{
				// Redraws only when a different object is assigned; changing fields on the current
				// info and assigning it again shows nothing new.
				if( m_info != value )
				{
					m_info = value;
					// A promotion shows only with non-empty promotion text and a nonzero bonus;
					// for example premium 100 and premiumExtra 20 show 120 as the new value and
					// 100 as the old one.
					bool promotionActive = !String.IsNullOrEmpty(m_info.promotion) && m_info.premiumExtra != 0;

					connector.nonPromotionWrapper.SetActive(!promotionActive);
					connector.promotionWrapper.SetActive(promotionActive);
					connector.nonPromotionValue.text = (m_info.premium + m_info.premiumExtra).ToString();
					connector.promotionNewValue.text = (m_info.premium + m_info.premiumExtra).ToString();
					connector.promotionOldValue.text = m_info.premium.ToString();
					connector.promotionText.text = Model.Common.GetText("goldpack.promotion.percent").Replace("{percent}", m_info.promotionPercent.ToString());
					connector.offerBest.SetActive(m_info.showBestTag);
					connector.offerPopular.SetActive(m_info.showPopularTag);

					// Only the icon whose position matches order is shown: order 1 shows icons[0],
					// order 3 shows icons[2], and order 0 or past the array hides them all.
					for (int i = 0; i < connector.icons.Length; i++)
					{
						connector.icons[i].gameObject.SetActive((i + 1) == m_info.order);
					}

					string bigPrice = null;
					string smallPrice = null;

					// Tries splitting the price on a dot, then on a comma, then on a space,
					// stopping at the first split the helper reports as done.
					if (!Utils.splitInTwo(m_info.currency, ".", out bigPrice, out smallPrice) && !Utils.splitInTwo(m_info.currency, ",", out bigPrice, out smallPrice))
					{
						Utils.splitInTwo(m_info.currency, " ", out bigPrice, out smallPrice);
					}

					connector.priceLarge.text = bigPrice;
					connector.priceSmall.text = smallPrice;
					connector.goldpackName.text += m_info.order;
				}
			}
		}

		void onClickBuy()
		{
			UserAction action = new UserAction();
			action.action = UserAction.EAction.BUY_PACK;
			// Sends the id of the info last assigned to this card.
			action.goldPackId = m_info.id;
			onUserAction(action);
		}
	}




	public class ViewGoldPacks : ViewBase<ViewConnectorGoldPacks>
	{
		public class UserAction
		{
			public enum EAction
			{
				BUY_PACK,
				BUY_SUB,
				COLLECT_SUB,
				SUB_INFO
			}
			public EAction action;
			public string goldPackId;
		}
		public delegate void OnUserAction(UserAction action);
		public OnUserAction onUserAction = null;

		/// <summary>
		/// Server timestamp of the subscription data last drawn; the per-frame callback rebuilds
		/// the box when the active subscription carries a different one.
		/// </summary>
		float lastSubscriptionServerTime = 0.0f;
		ViewTimer subTimer = null;
		/// <summary>
		/// True after the running-subscription branch of setupSubscription, so the callback keeps
		/// refreshing the timer and day.
		/// </summary>
		bool displayingActiveSubscription = false;

		public float promotionSecondsLeft;
		public bool activePromotion = false;

		List<ViewGoldPack> m_goldPackGuis = new List<ViewGoldPack>();

		public ViewGoldPacks() : base("GUI/GoldPacks/GoldPacks")
		{
			// The timer wrapper has to exist before setupSubscription runs, because that method
			// writes its seconds when a payout is still pending.
			subTimer = new ViewTimer(connector.subTimer);
			setupSubscription();
			connector.updateCallback = subScriptionsUpdateCallback;
			connector.subBtnCollect.onClick.AddListener(onClickCollect);
			connector.subBtnBuy.onClick.AddListener(onClickBuy);
			connector.subBtnInfo.onClick.AddListener(onClickInfo);
		}

		public void updateGoldPacks(List<GoldPackInfo> infos)
		{
			// New wrappers are built on each call. Slots past infos.Count keep what they showed
			// before, and infos past the slot count are skipped with a warning.
			m_goldPackGuis.Clear();
			for (int i = 0; i < infos.Count; ++i)
			{
				if (i >= connector.goldpacks.Length)
				{
					Log.Warning("Not enough goldpack GUIs defined to show this");
					continue;
				}
				ViewGoldPack gui = new ViewGoldPack(connector.goldpacks[i].injectedInstance.GetComponent<ViewConnectorGoldPack>());
				gui.info = infos[i];
				gui.onUserAction = goldPackUserAction;
				m_goldPackGuis.Add(gui);
			}
		}

		/// <summary>
		/// Rewraps a card's BUY_PACK as this panel's own BUY_PACK with the same id, so the listener
		/// handles a single action type.
		/// </summary>
		void goldPackUserAction(Gui.ViewGoldPack.UserAction action)
		{
			if (action.action == Gui.ViewGoldPack.UserAction.EAction.BUY_PACK)
			{
				UserAction newAction = new UserAction();
				newAction.action = UserAction.EAction.BUY_PACK;
				newAction.goldPackId = action.goldPackId;
				onUserAction(newAction);
			}
		}

		public void setupSubscription()
		{
			// The running subscription is shown when one exists and is still active; otherwise the
			// offered one is shown.
			if (Model.Subscription.currentActive != null && Model.Subscription.currentActive.isActive())
			{
				Model.Subscription current = Model.Subscription.currentActive;
				lastSubscriptionServerTime = current.serverTimeTS;

				connector.subDailyGold.text = current.gold.ToString();

				connector.subPreBuy.SetActive(false);
				connector.subPostBuy.SetActive(true);
				connector.subDaysTotal.text = "/" + current.payouts.ToString();

				connector.subBtnBuy.gameObject.SetActive(false);
				connector.subDescription.text = Model.Common.GetText("goldpacks.sub.description")
												.Replace("{gold}", current.gold.ToString())
												.Replace("{payouts}", current.payouts.ToString());

				connector.subBtnBuy.gameObject.SetActive(false);
				connector.subDay.text = current.subscriptionDay().ToString();
				int timeTillPayout = current.timeToNextPayout();

				// A payout due now or overdue, zero seconds or less, shows the collect button and
				// notification; otherwise the timer counts down to it.
				if (timeTillPayout <= 0)
				{
					connector.subBtnCollect.gameObject.SetActive(true);
					connector.subIconNotification.gameObject.SetActive(true);
				}
				else
				{
					connector.subBtnCollect.gameObject.SetActive(false);
					connector.subIconNotification.gameObject.SetActive(false);
					subTimer.seconds = timeTillPayout;
				}

				displayingActiveSubscription = true;
			}
			else
			{
				Model.Subscription offered = Model.Subscription.currentOffered;
				lastSubscriptionServerTime = offered.serverTimeTS;

				// For an offer the box shows the total over all payouts, e.g. 50 gold across 30
				// payouts shows 1500.
				connector.subDailyGold.text = (offered.gold * offered.payouts).ToString();

				connector.subPreBuy.SetActive(true);
				connector.subPostBuy.SetActive(false);

				connector.subBtnBuy.gameObject.SetActive(true);
				connector.subIconNotification.gameObject.SetActive(true);
				connector.subDescription.text = Model.Common.GetText("goldpacks.sub.description")
												.Replace("{gold}", offered.gold.ToString())
												.Replace("{payouts}", offered.payouts.ToString());
				connector.subBtnCollect.gameObject.SetActive(false);
				connector.subIconNotification.gameObject.SetActive(false);

				connector.subBtnBuy.gameObject.SetActive(true);

				string bigPrice = null;
				string smallPrice = null;

				// The price is split as in ViewGoldPack.info, and the currency code is appended to
				// the small part.
				if (!Utils.splitInTwo(offered.storeInfo.portalMoney, ".", out bigPrice, out smallPrice) && !Utils.splitInTwo(offered.storeInfo.portalMoney, ",", out bigPrice, out smallPrice))
				{
					Utils.splitInTwo(offered.storeInfo.portalMoney, " ", out bigPrice, out smallPrice);
				}

				connector.subBigPrice.text = bigPrice;
				connector.subSmallPrice.text = smallPrice + " " + offered.storeInfo.currency;

				displayingActiveSubscription = false;
			}
		}

		void subScriptionsUpdateCallback()
		{
			// A changed server timestamp means new subscription data arrived, so the whole box is
			// rebuilt.
			if(Model.Subscription.currentActive != null && lastSubscriptionServerTime != Model.Subscription.currentActive.serverTimeTS)
			{
				setupSubscription();
			}

			// While a running subscription is shown, its end switches the box back to the offer.
			// Otherwise the timer and day are refreshed every frame and the collect button appears
			// once the timer reads zero.
			if(displayingActiveSubscription) {
                if (Model.Subscription.currentActive == null || !Model.Subscription.currentActive.isActive())
                {
					setupSubscription();
				}
				else
				{
					subTimer.seconds = Model.Subscription.currentActive.timeToNextPayout();

					if (subTimer.seconds == 0)
					{
						connector.subBtnCollect.gameObject.SetActive(true);
					}

					connector.subDay.text = Model.Subscription.currentActive.subscriptionDay().ToString();
				}
			}
		}

		void onClickCollect()
		{
			onUserAction(new UserAction(){action = UserAction.EAction.COLLECT_SUB});
		}

		void onClickBuy()
		{
			onUserAction(new UserAction(){action = UserAction.EAction.BUY_SUB});
		}

		void onClickInfo()
		{
			onUserAction(new UserAction(){action = UserAction.EAction.SUB_INFO});
		}

		public override void dispose()
		{
			// Cleared first so the connector's Update stops calling into this view once it is
			// disposed.
			connector.updateCallback = null;
			base.dispose();
		}
	}




	public class ViewConnectorPurchaseComplete : ViewConnectorBase
	{
		public Button button;
	}

	public class ViewPurchaseComplete : ViewBase<ViewConnectorPurchaseComplete>
	{
		public ViewPurchaseComplete()
			: base("GUI/GoldPacks/PurchaseComplete")
		{
		}
		/// <summary>
		/// Exposes the prefab's only button; this class adds no listener to it.
		/// </summary>
		public Button button { get { return connector.button; } }
	}
}
