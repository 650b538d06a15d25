/*
 * Declares a uScript action node under Actions/Amazon Billing whose In takes a product id and a
 * purchase quantity; Out always returns true.
 */
using UnityEngine;
using System;
using Object=UnityEngine.Object;

[NodePath("Actions/Amazon Billing")]
[NodeCopyright("Copyright 2015 by Bluefield Games")]
[NodeToolTip("Triggers an attempt to purchase a quantity of a given product using Amazon Billing. Purchase transactions run asynchronously. Use the Amazon Billing Event block to listen for the result of the purchase attempt.")]
[FriendlyName("Purchase Product", "Triggers an attempt to purchase a quantity of a given product using Amazon Billing. Purchase transactions run asynchronously. Use the Amazon Billing Event block to listen for the result of the purchase attempt.")]
public class uScriptAct_AB_PurchaseProduct : uScriptLogic
{
    public bool Out { get { return true; } }

    public void In([FriendlyName("Product Id", "The identifier of the product that this action will attempt to purchase.")] string productId,
                   [FriendlyName("Quantity", "The quantity of the product that this action will attempt to purchase.")] int purchaseQuantity)
    {
        // The else-if order tests the id before the quantity: a null id with quantity 0 takes the
        // first branch, while id "gem" with quantity 0 takes the second, since 0 < 1.
        if (string.IsNullOrEmpty(productId))
        {
        }

        else if (purchaseQuantity < 1)
        {
        }
    }
}
