using System;
using System.Collections.Generic;

using GooglePurchase = Prime31.GooglePurchase;
using GoogleSkuInfo = Prime31.GoogleSkuInfo;
using GoogleIAB = Prime31.GoogleIAB;
using GoogleIABManager = Prime31.GoogleIABManager;

namespace Payments
{
    /// <summary>
    /// A store product with its store price.
    /// </summary>
    public class Product
    {
        public string id;
        public string price;
        public string currency;
    }

    /// <summary>
    /// Base of the store payments, through Google's billing (the Prime31 plugin): the products and
    /// their store prices come from the store's inventory, added to those GetMockProducts gives; a
    /// purchase is registered with the server, then paid in the store. A paid purchase has its
    /// receipt claimed (OnGoogleReceiptClaim) and ends in PurchaseSuccess; one that is not paid
    /// ends with PURCHASE_FAILED (PURCHASE_CANCELLED when the player cancelled it).
    /// </summary>
    public abstract class APayments
    {
        // The store's answer when the player cancels a purchase (BILLING_RESPONSE_RESULT_USER_CANCELED).
        const int UserCancelled = 1;

        public enum Error
        {
            PRODUCTS_NOT_AVAILABLE,
            PURCHASE_CANCELLED,
            PURCHASE_FAILED
        }

        public event Action<Error, string> onError;

        protected Action m_listenerOnGooglePaymentsReady;

        private bool m_ready = false;
        private List<Product> m_products = new List<Product>();
        private Dictionary<string, Action> m_purchaseCallbacks = new Dictionary<string, Action>();
        private Queue<KeyValuePair<List<string>, Action<List<Product>>>> m_productQueries = new Queue<KeyValuePair<List<string>, Action<List<Product>>>>();
        private string m_purchasing;

        public APayments()
        {
        }

        public bool isReady
        {
            get { return m_ready; }
        }

        /// <summary>
        /// Ready once the store tells that billing is supported.
        /// </summary>
        public virtual void Init()
        {
            m_products = GetMockProducts();
            GoogleIABManager.billingSupportedEvent += OnBillingSupported;
            GoogleIABManager.queryInventorySucceededEvent += OnInventory;
            GoogleIABManager.purchaseSucceededEvent += OnPurchaseSucceeded;
            GoogleIABManager.purchaseFailedEvent += OnPurchaseFailed;
            GoogleIAB.init(GetGooglePlayPublicKey());
        }

        private void OnBillingSupported()
        {
            m_ready = true;

            if (m_listenerOnGooglePaymentsReady != null)
            {
                m_listenerOnGooglePaymentsReady();
                m_listenerOnGooglePaymentsReady = null;
            }
        }

        protected abstract string GetGooglePlayPublicKey();

        protected abstract void OnGoogleReceiptClaim(GooglePurchase googlePurchase, Product product);

        protected abstract void GrantDebugProduct(string id, int quantity);

        protected abstract List<Product> GetMockProducts();

        protected abstract void RegisterPurchase(string id, string price, string currency, Action<string> cb);

        /// <summary>
        /// Asks the store for the products of these ids; the queries are answered in turn with the
        /// known products among the ids asked for; if none is known, the query fails through
        /// OnFailedToGetProductsList.
        /// </summary>
        public void GetProducts(List<string> ids, Action<List<Product>> cb)
        {
            m_productQueries.Enqueue(new KeyValuePair<List<string>, Action<List<Product>>>(ids, cb));
            GoogleIAB.queryInventory(ids.ToArray());
        }

        private void OnInventory(List<GooglePurchase> purchases, List<GoogleSkuInfo> skus)
        {
            foreach (GoogleSkuInfo sku in skus)
            {
                m_products.RemoveAll(p => p.id == sku.productId);
                m_products.Add(new Product { id = sku.productId, price = sku.price, currency = sku.priceCurrencyCode });
            }
            var queued = m_productQueries.Dequeue();
            List<Product> found = m_products.FindAll(p => queued.Key.Contains(p.id));
            if (found.Count == 0 && queued.Key.Count > 0)
            {
                OnFailedToGetProductsList(queued, "no store products for the ids asked");
                return;
            }
            queued.Value(found);
        }

        public void GetProduct(string id, Action<Product> cb)
        {
            Product product = m_products.Find(p => p.id == id);
            if (product != null)
            {
                cb(product);
            }
        }

        protected virtual void OnError(Error error, string description = "")
        {
            if (onError != null)
            {
                onError(error, description);
            }
        }

        /// <summary>
        /// The queued callback gets an empty list, so the caller goes on without store prices.
        /// </summary>
        protected virtual void OnFailedToGetProductsList(KeyValuePair<List<string>, Action<List<Product>>> queued, string description)
        {
            OnError(Error.PRODUCTS_NOT_AVAILABLE, description);
            queued.Value(new List<Product>());
        }

        /// <summary>
        /// Registers the purchase with the server first, then has the store take the payment, with
        /// the server's transaction as the purchase's payload.
        /// </summary>
        public virtual void PurchaseProduct(string id, Action cb)
        {
            m_purchaseCallbacks[id] = cb;
            Product product = m_products.Find(p => p.id == id);
            RegisterPurchase(id, product != null ? product.price : "", product != null ? product.currency : "", tx =>
            {
                m_purchasing = id;
                GoogleIAB.purchaseProduct(id, tx);
            });
        }

        private void OnPurchaseSucceeded(GooglePurchase purchase)
        {
            OnGoogleReceiptClaim(purchase, m_products.Find(p => p.id == purchase.productId));
            PurchaseSuccess(purchase.productId, 1);
        }

        private void OnPurchaseFailed(string description, int response)
        {
            if (m_purchasing != null)
            {
                m_purchaseCallbacks.Remove(m_purchasing);
            }
            OnError(response == UserCancelled ? Error.PURCHASE_CANCELLED : Error.PURCHASE_FAILED, description);
        }

        protected virtual void PurchaseSuccess(string productId, int quantity)
        {
            Action cb;
            if (m_purchaseCallbacks.TryGetValue(productId, out cb))
            {
                m_purchaseCallbacks.Remove(productId);
                if (cb != null)
                {
                    cb();
                }
            }
        }
    }
}
