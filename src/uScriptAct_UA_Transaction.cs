/*
 * Reports a completed in-app purchase to Unity Analytics after checking its inputs. Product id,
 * price and currency are required, and price must parse as a decimal; if any check fails nothing
 * is sent. Empty receipt or signature strings are sent as null. Out always reads true.
 */
using UnityEngine;
using UnityEngine.Analytics;

[NodeCopyright("Copyright 2015 by Sample Studio")]
[NodePath("Actions/Unity Analytics")]

[NodeToolTip("Triggers the tracking of completed In-App-Purchases via the Unity Analytics SDK.")]
[FriendlyNameAttribute("Track In-App-Purchase", "Triggers the tracking of completed In-App-Purchases via the Unity Analytics SDK.")]
public class uScriptAct_UA_Transaction : uScriptLogic
{
	public uScriptAct_UA_Transaction() {}
	public bool Out
	{
		get
		{
			return true;
		}
	}
	
	public void In([FriendlyNameAttribute("Product Id", "The unique string identifier for the product that was the target of the transaction.")] string productId,
		[FriendlyNameAttribute("Price", "The monetary value of the transaction.")] string price,
		[FriendlyNameAttribute("Currency", "The currency code of the product.")] string currency,
		[FriendlyNameAttribute("Receipt Data", "The receipt data from the transactions. Expected to be Base 64 encoded.")] string receiptData,
		[FriendlyNameAttribute("Signature Data", "The Android receipt signature.")] string signatureData)
	{
		if (string.IsNullOrEmpty(productId))
		{
			return;
		}
		
		decimal priceDec;
		// Parsing uses the current culture. Example: "0.99" yields 0.99m, while "free" fails and
		// nothing is reported.
		if (string.IsNullOrEmpty(price) || !decimal.TryParse(price, out priceDec))
		{
			return;
		}

		if (string.IsNullOrEmpty(currency))
		{
			return;
		}
		
		// An empty receipt is turned into null before the call; the signature gets the same
		// handling below.
		if (receiptData != null && receiptData.Length == 0)
		{
			receiptData = null;
		}

		if (signatureData != null && signatureData.Length == 0)
		{
			signatureData = null;
		}

		Analytics.Transaction(productId, priceDec, currency, receiptData, signatureData);
	}
}
