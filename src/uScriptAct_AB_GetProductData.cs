/*
 * Exposes a uScript action node under Actions/Amazon Billing that takes a product id and gives
 * back title, description, price and formatted-price strings. As written, In leaves all four
 * outputs as empty strings whatever the id, and Out always returns true.
 */
using UnityEngine;
using System;
using Object=UnityEngine.Object;

[NodePath("Actions/Amazon Billing")]
[NodeCopyright("Copyright 2015 by Bluefield Games")]
[NodeToolTip("Gets the product data for a specified Amazon Billing product.")]
[FriendlyName("Get Product Data", "Gets the product data for a specified Amazon Billing product.")]
public class uScriptAct_AB_GetProductData : uScriptLogic
{
    public bool Out { get { return true; } }

    public void In([FriendlyName("Product Id", "The identifier of the product that this action will query.")] string productId,
                       [FriendlyName("Title", "The title of this product as defined by Amazon Billing data.")] out string title,
                       [FriendlyName("Description", "The description of this product as defined by Amazon Billing data.")] out string description,
                       [FriendlyName("Price", "The price of this product as defined by Amazon Billing data."), SocketState(false, false)] out string price,
                       [FriendlyName("Price (Formatted)", "The price of this product as defined by Amazon Billing data, formatted for the user's current currency.")] out string priceFormatted)
    {
        // C# requires every out parameter to be assigned before In returns, so each output starts
        // as an empty string rather than null.
        title = description = string.Empty;
        price = priceFormatted = string.Empty;

        if (string.IsNullOrEmpty(productId))
        {
        }
    }
}
