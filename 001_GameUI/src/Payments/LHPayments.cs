/*
 * Connects the shared payments base class to this game's server and UI. The instance is a lazy
 * singleton that is built, and its Init run, on the first call to initializeWhenNecessary; callers
 * waiting for the store to be ready are queued on the ready listener or called at once. Purchases
 * show a preloader that is hidden again on success, cancellation or failure. Purchases are
 * registered with the game server before the store flow. Google receipts are claimed on the server
 * before the product is consumed. Cancelled or failed purchases also reset the offer-pack manager.
 */
using System.Collections.Generic;
using System.Linq;


using GooglePurchase = Prime31.GooglePurchase;


namespace Payments
{
    public class LHPayments : APayments
    {
        public LHPayments()
            : base()
        {
        }

        /// <summary>
        /// Stays null until initializeWhenNecessary runs the first time; every later call reuses
        /// this instance.
        /// </summary>
        private static LHPayments m_instance = null;
        public static LHPayments Get
        {
            get
            {
                // Reaching this branch means nothing set up payments beforehand; the instance is
                // still created, but with no ready callback attached.
                if (m_instance == null)
                {
                    UnityEngine.Debug.LogWarning("Attempt to payments instance without initialization!");
                    initializeWhenNecessary(null);
                }

                return m_instance;
            }
        }

        public static void initializeWhenNecessary(System.Action onReady)
        {
            if (m_instance == null)
            {
                m_instance = new LHPayments();

                if (onReady != null)
                {
                    // Subscribed before Init so the caller hears the ready notification even if it
                    // is raised during initialization.
                    m_instance.m_listenerOnGooglePaymentsReady += onReady;
                }

                m_instance.Init();
            }
            else if (onReady != null)
            {
                // Later callers run at once when the store is already ready; otherwise they join
                // the same listener as the first caller.
                if (m_instance.isReady)
                {
                    onReady();
                }
                else
                {
                    m_instance.m_listenerOnGooglePaymentsReady += onReady;
                }
            }
        }
        public override void Init()
        {
            base.Init();

            // Closes the preloader opened by PurchaseProduct when a purchase is cancelled or
            // fails; PurchaseSuccess hides it on the other path.
            onError += (error, msg) =>
            {
                if (error == Error.PURCHASE_CANCELLED || error == Error.PURCHASE_FAILED)
                {
                    Gui.ViewPreloader.Get.hide();
                }
            };
        }

        protected override string GetGooglePlayPublicKey()
        {
            return "YOUR_GOOGLE_PLAY_PUBLIC_KEY";
        }

        protected override void OnGoogleReceiptClaim(GooglePurchase googlePurchase, Product product)
        {
            // Sends the raw receipt JSON and its signature, with the session id, to the game
            // server. The product is consumed in Google billing only when that query answers,
            // whatever statusOK holds.
            var msg = new HttpQueryClaimReceipt(SocialConnection.SocialApi.Instance.startupInfo.sessionId,
                googlePurchase.originalJson, googlePurchase.signature, (statusOK) =>
            {
                Prime31.GoogleIAB.consumeProduct(googlePurchase.productId);
            });

            LHNetwork.HttpMessenger.Get.askQuery(msg);
        }

        protected override void GrantDebugProduct(string id, int quantity)
        {
            // Right now there're no packs, offerpacks or items to grant bypassing payment
        }

        protected override List<Product> GetMockProducts()
        {
            var products = new List<Product>();

            return products;
        }

        string GetStore()
        {
            return "gp";
        }

        List<string> GetGoldpacksIds()
        {
            // Store ids are taken from the gold-pack model in the game context, so the product
            // query matches the packs held there.
            return Model.GameContext.Get.goldpacksModel.goldPacks.Select(g => g.id).ToList();
        }

        public void GetGoldpacks(System.Action<List<Product>> cb)
        {
            GetProducts(GetGoldpacksIds(), cb);
        }

        List<string> GetItemPacksIds()
        {
            return Model.GameContext.Get.goldpacksModel.itemPacks.Select(it => it.id).ToList();
        }

        public void GetItemPacks(System.Action<List<Product>> cb)
        {
            GetProducts(GetItemPacksIds(), cb);
        }

        protected override void RegisterPurchase(string id, string price, string currency, System.Action<string> cb)
        {
            // The server records pack id, price and currency first; the string it answers with is
            // passed unchanged to cb.
            var msg = new HttpQueryBuyPack(SocialConnection.SocialApi.Instance.startupInfo.sessionId, id, price, currency, (tx) => { cb(tx); });
            LHNetwork.HttpMessenger.Get.askQuery(msg);
        }

        protected override void OnError(Error error, string description = "")
        {
            base.OnError(error, description);

            Log.Error("[LHPayments:Error] " + error + " : " + description);
            // Clears the offer pack being bought and the wait for its items, then refreshes the
            // manager, so the aborted purchase leaves no pending state.
            if (error == Error.PURCHASE_CANCELLED || error == Error.PURCHASE_FAILED)
            {
                var manager = Model.GameContext.Get.offerpacksManager;
                manager.duringPurchaseOfferpackId = 0;
                manager.waitingForItems = false;
                manager.refresh();
            }
        }

        protected override void OnFailedToGetProductsList(KeyValuePair<List<string>, System.Action<List<Product>>> queued, string description)
        {
            base.OnFailedToGetProductsList(queued, description);
        }

        public override void PurchaseProduct(string id, System.Action cb)
        {
            base.PurchaseProduct(id, cb);

            // Shown after the base call has started the purchase; hidden again in PurchaseSuccess
            // or by the error handler added in Init.
            Gui.ViewPreloader.Get.show();
        }

        protected override void PurchaseSuccess(string productId, int quantity)
        {
            base.PurchaseSuccess(productId, quantity);

            Gui.ViewPreloader.Get.hide();

            // The product is fetched again only to log its id after the base success handling has
            // run.
            GetProduct(productId, product =>
            {
                Log.Info("[Payments] Purchase Success: " + product.id);
            });
        }
    }
}
