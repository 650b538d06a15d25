using System;
using System.Collections.Generic;
using Prime31;

/// <summary>
/// The Google Play billing state behind the Google Billing nodes: the products the store has
/// described, which of them are consumable, and the purchase events, sent at once or held while
/// queuing is on.
/// </summary>
public class GoogleBillingData
{
    readonly Dictionary<string, GoogleSkuInfo> products = new Dictionary<string, GoogleSkuInfo>();
    readonly HashSet<string> consumables = new HashSet<string>();
    readonly Queue<KeyValuePair<string, bool>> queuedEvents = new Queue<KeyValuePair<string, bool>>();
    bool queuePurchaseEvents;

    /// <summary>Raised with a product id and whether it was bought (the Google Billing Event block
    /// listens to it).</summary>
    public event Action<string, bool> PurchaseEvent;

    /// <summary>While true, purchase events are held; turning it off sends the held ones in order.</summary>
    public bool QueuePurchaseEvents
    {
        set
        {
            queuePurchaseEvents = value;
            while(!queuePurchaseEvents && queuedEvents.Count > 0)
            {
                KeyValuePair<string, bool> held = queuedEvents.Dequeue();
                if(PurchaseEvent != null)
                {
                    PurchaseEvent(held.Key, held.Value);
                }
            }
        }
    }

    public bool ContainsProduct(string productId)
    {
        return products.ContainsKey(productId);
    }

    public string GetProductTitle(string productId)
    {
        return products[productId].title;
    }

    public string GetProductDescription(string productId)
    {
        return products[productId].description;
    }

    /// <summary>The formatted price as the store shows it, or the raw amount written in the current
    /// culture (as "0.99"), as Unity Analytics Transaction reads it.</summary>
    public string GetProductPrice(string productId, bool formatted)
    {
        GoogleSkuInfo product = products[productId];
        return formatted ? product.price : (product.priceAmountMicros / 1000000m).ToString();
    }

    public string GetProductCurrencyCode(string productId)
    {
        return products[productId].priceCurrencyCode;
    }

    public void RequestProductData(string[] productIds)
    {
        GoogleIAB.queryInventory(productIds);
    }

    /// <summary>Google Play sells one unit at a time, so each unit is its own purchase.</summary>
    public void PurchaseProduct(string productId, int quantity)
    {
        for(int i = 0; i < quantity; i++)
        {
            GoogleIAB.purchaseProduct(productId);
        }
    }

    public void SetProductConsumable(string[] productIds, bool consumable)
    {
        foreach(string productId in productIds)
        {
            if(consumable)
            {
                consumables.Add(productId);
            }
            else
            {
                consumables.Remove(productId);
            }
        }
    }

    internal void AddProducts(List<GoogleSkuInfo> answer)
    {
        foreach(GoogleSkuInfo product in answer)
        {
            products[product.productId] = product;
        }
    }

    /// <summary>A bought consumable is used up at once, so it can be bought again.</summary>
    internal void PurchaseAnswered(string productId, bool purchased)
    {
        if(purchased && consumables.Contains(productId))
        {
            GoogleIAB.consumeProduct(productId);
        }

        if(queuePurchaseEvents)
        {
            queuedEvents.Enqueue(new KeyValuePair<string, bool>(productId, purchased));
        }
        else if(PurchaseEvent != null)
        {
            PurchaseEvent(productId, purchased);
        }
    }
}
