// Stand-in for Prime31's Google In-App Billing plugin (GoogleIAB) and the Google Play store behind
// it. Billing is supported once the plugin is set up; product data comes from a store catalogue a
// test fills; a purchase before init, or of a product the catalogue does not hold, fails; no one
// pays here, so every other purchase fails too unless a test pays for it first (pay).
// Answers come at once, through the plugin's events.
using System;
using System.Collections.Generic;

namespace Prime31
{
    /// <summary>A product as the store lists it.</summary>
    public class GoogleSkuInfo
    {
        public string productId;
        public string title;
        public string description;
        /// <summary>The price formatted for the user, with its currency sign.</summary>
        public string price;
        public long priceAmountMicros;
        public string priceCurrencyCode;
    }

    public static class GoogleIAB
    {
        /// <summary>The products on the store, for a test to fill.</summary>
        public static readonly List<GoogleSkuInfo> catalogue = new List<GoogleSkuInfo>();

        /// <summary>The products the user owns (bought and not consumed).</summary>
        public static readonly List<string> owned = new List<string>();

        static readonly List<string> paid = new List<string>();
        static bool initialized;

        public static string publicKey;
        public static bool autoVerifySignatures;

        public static event Action billingSupportedEvent;
        public static event Action<List<GoogleSkuInfo>> queryInventorySucceededEvent;
        public static event Action<string> purchaseSucceededEvent;
        public static event Action<string, string> purchaseFailedEvent;

        static GoogleIAB()
        {
            UnityEngine.Time.Resetting += () =>
            {
                catalogue.Clear();
                owned.Clear();
                paid.Clear();
                initialized = false;
                publicKey = null;
                autoVerifySignatures = false;
            };
        }

        public static void init(string key)
        {
            publicKey = key;
            initialized = true;
            billingSupportedEvent?.Invoke();
        }

        public static void setAutoVerifySignatures(bool verify) { autoVerifySignatures = verify; }

        public static void enableLogging(bool enable) { }

        /// <summary>Answers with the listed products the store holds.</summary>
        public static void queryInventory(string[] productIds)
        {
            queryInventorySucceededEvent?.Invoke(catalogue.FindAll(p => Array.IndexOf(productIds, p.productId) >= 0));
        }

        /// <summary>The test's own call: the user pays for one unit of the product.</summary>
        public static void pay(string productId) { paid.Add(productId); }

        public static void purchaseProduct(string productId)
        {
            if(!initialized || !catalogue.Exists(p => p.productId == productId))
            {
                purchaseFailedEvent?.Invoke(productId, "product not sold");
            }
            else if(owned.Contains(productId))
            {
                purchaseFailedEvent?.Invoke(productId, "item already owned");
            }
            else if(!paid.Remove(productId))
            {
                purchaseFailedEvent?.Invoke(productId, "not paid");
            }
            else
            {
                owned.Add(productId);
                purchaseSucceededEvent?.Invoke(productId);
            }
        }

        /// <summary>Uses up an owned product, so it can be bought again.</summary>
        public static void consumeProduct(string productId) { owned.Remove(productId); }
    }
}
