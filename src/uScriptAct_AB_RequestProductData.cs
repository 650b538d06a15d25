/*
 * Declares a uScript action node under Actions/Amazon Billing whose In takes an array of product
 * ids; Out always returns true.
 */
using UnityEngine;
using System;
using Object=UnityEngine.Object;

[NodePath("Actions/Amazon Billing")]
[NodeCopyright("Copyright 2014 by Bluefield Games")]
[NodeToolTip("Triggers an attempt to request product data for a list of product identifiers from Amazon Billing. Data requests run asynchronously. Use the Amazon Billing Event block to listen for the result of the data request.")]
[FriendlyName("Request Product Data", "Triggers an attempt to request product data for a list of product identifiers from Amazon Billing. Data requests run asynchronously. Use the Amazon Billing Event block to listen for the result of the data request.")]
public class uScriptAct_AB_RequestProductData : uScriptLogic
{
    public bool Out { get { return true; } }

    public void In([FriendlyName("Product Ids", "The identifiers of the products for which this action will request data.")] string[] productIds)
    {
        // The null test comes first and && short-circuits, so Length is never read on a null
        // array; only a non-null array with zero elements enters the branch, and both null and
        // non-empty arrays skip it.
        if (null != productIds && 0 == productIds.Length)
        {
        }
    }
}
