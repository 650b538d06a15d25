/*
 * Reads cached details for one product id from GoogleBillingEventManager.Instance.Data and returns
 * them as five string outputs. Every output starts as an empty string, so an empty id, a missing
 * manager or a product not held in Data all leave the graph with empty values rather than stale
 * ones. Out is always true, so the graph continues whether or not any data was found.
 */
using UnityEngine;

[NodeToolTip("Gets the product data for a specified Google Billing product.")]
[FriendlyNameAttribute("Get Product Data", "Gets the product data for a specified Google Billing product.")]
[NodePath("Actions/Google Billing")]
[NodeCopyright("Copyright 2014 by Example Studio")]
public class uScriptAct_GB_GetProductData: uScriptLogic
{
   #region Properties

   public bool Out
   {
      get
      { return true; }
   }

   #endregion
   

   #region Methods
   ///<param name="productId">The identifier of the product that this action will query.</param>
   public void In([FriendlyNameAttribute("Product Id", "The identifier of the product that this action will query.")] string productId,
      [FriendlyNameAttribute("Title", "The title of this product as defined by Google Billing data.")] out string title,
      [FriendlyNameAttribute("Description", "The description of this product as defined by Google Billing data.")] out string description,
      [FriendlyNameAttribute("Price", "The price of this product as defined by Google Billing data."), SocketState(false, false)] out string price,
      [FriendlyNameAttribute("Price (Formatted)", "The price of this product as defined by Google Billing data, formatted for the user's current currency.")] out string priceFormatted,
      [FriendlyNameAttribute("Currency", "The currency code of this product as defined by Google Billing data."), SocketState(false, false)] out string currency)
   {
      // C# requires every out parameter to be assigned before any return, and the chained
      // assignments give each one string.Empty.
      title        = description     = string.Empty;
      price        = priceFormatted  = string.Empty;
      currency     = string.Empty;

      if(string.IsNullOrEmpty(productId))
         return;

      if(GoogleBillingEventManager.Instance != null)
      {
         // ContainsProduct guards the getters so only products already present in Data are read.
         // For any other id, all five outputs stay empty.
         if(GoogleBillingEventManager.Instance.Data.ContainsProduct(productId))
         {
            title          = GoogleBillingEventManager.Instance.Data.GetProductTitle          (productId);
            description    = GoogleBillingEventManager.Instance.Data.GetProductDescription    (productId);
            // The same price getter is called twice. False returns the raw price, and true returns
            // the formatted one on the next line.
            price          = GoogleBillingEventManager.Instance.Data.GetProductPrice          (productId, false);
            priceFormatted = GoogleBillingEventManager.Instance.Data.GetProductPrice          (productId, true);
            currency       = GoogleBillingEventManager.Instance.Data.GetProductCurrencyCode   (productId);
         }
      }
   }

   #endregion
}
