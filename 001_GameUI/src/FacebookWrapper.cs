/*
 * Reports app activation, deferred app links and purchase events to the Facebook SDK through one
 * lazily created shared instance. The deferred link is fetched from the SDK once and then cached
 * for later calls. handleDefferedUrl passes the link's query parameters to the game server. The
 * two logPurchase overloads and logInitPurchase send the same transaction id, SKU, quantity and
 * currency dictionary with each event.
 */
using UnityEngine;
using System;
using Facebook.Unity;
using System.Collections.Generic;
using Model;
using Payments;
using System.Globalization;
using Mailbox;
using ClientConnection;

public class FacebookWrapper
{
    private static FacebookWrapper m_instance = null;
    
    /// <summary>
    /// Creates the instance on first call and returns that same object on every later call.
    /// </summary>
    public static FacebookWrapper get()
    {
        if (m_instance == null)
        {
             m_instance = new FacebookWrapper();
        }
       
        return m_instance;
    }

    private FacebookWrapper() { }

    public void initFB()
    {
        // If the SDK is already initialized, activation is logged at once; otherwise it is logged
        // from the Init completion callback.
        if (true == FB.IsInitialized) {
            FB.ActivateApp();
        }
        else {
            FB.Init(() =>FB.ActivateApp());
        }
    }

    private string cachedDeferredUrl = null;

    public void handleDefferedUrl()
    {
        getDeferredUrl((url) => 
        {
            if (!string.IsNullOrEmpty(url))
            {
                Network.AskQuery(new MessageSetDeferredLinkTrackingParamsRequest(Utils.GetUrlParams(url)));
            }
        });
    }

    public void getDeferredUrl(Action<string> cb)
    {
        // A null cache means no fetch has stored a link yet, so the SDK is asked again.
        if(cachedDeferredUrl == null)
        {
            FB.Mobile.FetchDeferredAppLinkData(delegate (IAppLinkResult res){
                Debug.Log("GetDeferredDeepLink");
                Debug.Log(res.Url);
                Debug.Log(res.TargetUrl);
                // Url is preferred and TargetUrl is the fallback. If both are empty, the cache may
                // stay null, so the next call fetches again.
                if(!string.IsNullOrEmpty(res.Url))
                {
                    cachedDeferredUrl = res.Url;
                }
                else
                {
                    cachedDeferredUrl = res.TargetUrl;
                }
                cb(cachedDeferredUrl);
            });
        }
        else
        {
            cb(cachedDeferredUrl);
        }
    }

    public void logPurchase(string transactionId, Product product, long quantity)
    {
        var dict = new Dictionary<string, object>();
        dict["transactionId"] = transactionId;
        dict["SKU"] = product.id;
        dict["quantity"] = quantity;
        dict["currencyCode"] = product.currency;

        // The store price is a string parsed with the invariant culture, so "4.99" is read as 4.99
        // whatever the device locale.
        FB.LogPurchase(float.Parse(product.price, CultureInfo.InvariantCulture), product.currency, dict);
    }

    public void logPurchase(string transactionId, PlayerMailbox.MessagePurchaseInfo product, long quantity)
    {
        var dict = new Dictionary<string, object>();
        dict["transactionId"] = transactionId;
        dict["SKU"] = product.packId;
        dict["quantity"] = quantity;
        dict["currencyCode"] = product.currency;

        // This price is divided by 100 before logging, so 499 is logged as 4.99.
        FB.LogPurchase(product.price / 100.0f, product.currency, dict);
    }

    public void logInitPurchase(string transactionId, Product product, long quantity)
    {
        var dict = new Dictionary<string, object>();
        dict["transactionId"] = transactionId;
        dict["SKU"] = product.id;
        dict["quantity"] = quantity;
        dict["currencyCode"] = product.currency;

        // Logs the checkout-start event with the same parsed price and dictionary as a purchase,
        // but without the currency argument.
        FB.LogAppEvent("fb_mobile_initiated_checkout", float.Parse(product.price, CultureInfo.InvariantCulture), dict);
    }
}
