using System;
using System.Collections.Generic;

using GooglePurchase = Prime31.GooglePurchase;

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
    /// Base of the store payments. This build has no store app to pay through: the product list is
    /// the one GetMockProducts gives, and a purchase is registered with the server and then ends
    /// unpaid with PURCHASE_FAILED. PurchaseSuccess and OnGoogleReceiptClaim are the steps a store
    /// answer would run.
    /// </summary>
    public abstract class APayments
    {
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

        public APayments()
        {
        }

        public bool isReady
        {
            get { return m_ready; }
        }

        public virtual void Init()
        {
            m_products = GetMockProducts();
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
        /// Answers with the known products among the ids asked for; if none is known, the query
        /// fails through OnFailedToGetProductsList.
        /// </summary>
        public void GetProducts(List<string> ids, Action<List<Product>> cb)
        {
            List<Product> found = m_products.FindAll(p => ids.Contains(p.id));
            if (found.Count == 0 && ids.Count > 0)
            {
                OnFailedToGetProductsList(new KeyValuePair<List<string>, Action<List<Product>>>(ids, cb), "no store products for the ids asked");
                return;
            }
            cb(found);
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
        /// Registers the purchase with the server first; the payment itself would then happen in
        /// the store, which this build lacks, so the transaction ends unpaid.
        /// </summary>
        public virtual void PurchaseProduct(string id, Action cb)
        {
            m_purchaseCallbacks[id] = cb;
            Product product = m_products.Find(p => p.id == id);
            RegisterPurchase(id, product != null ? product.price : "", product != null ? product.currency : "", tx =>
            {
                m_purchaseCallbacks.Remove(id);
                OnError(Error.PURCHASE_FAILED, "no store to pay transaction " + tx + " for " + id);
            });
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
