/*
 * Forwards a purchase request for a product id and quantity to
 * GoogleBillingEventManager.Instance.Data.PurchaseProduct. Out is always true as soon as In
 * returns, and nothing here reports whether the purchase went ahead or succeeded.
 */
using UnityEngine;

[NodeToolTip("Triggers an attempt to purchase a quantity of a given product using Google Billing. " +
             "Purchase transactions run asynchronously. Use the Google Billing Event block "           +
             "to listen for the result of the purchase attempt.")]

[FriendlyNameAttribute("Purchase Product", "Triggers an attempt to purchase a quantity of a given product using Google Billing. " +
                                           "Purchase transactions run asynchronously. Use the Google Billing Event block "           +
                                           "to listen for the result of the purchase attempt.")]
[NodePath("Actions/Google Billing")]
[NodeCopyright("Copyright 2014 by Example Studio")]
public class uScriptAct_GB_PurchaseProduct: uScriptLogic
{
   #region Properties

   public bool Out
   {
      get { return true; }
   }

   #endregion
   

   #region Methods
   
   ///<param name="productId">The identifier of the product that this action will attempt to purchase.</param>
   ///<param name="purchaseQuantity">The quantity of the product that this action will attempt to purchase.</param>
   public void In([FriendlyNameAttribute("Product Id", "The identifier of the product that this action will attempt to purchase.")] string productId, 
                  [FriendlyNameAttribute("Quantity", "The quantity of the product that this action will attempt to purchase.")] int purchaseQuantity)
   {
      // A null or empty id returns before the manager is touched.
      if(string.IsNullOrEmpty(productId))
         return;

      // Quantities below one are dropped: 0 or -3 return here, while 1 passes through to the
      // manager.
      if(purchaseQuantity                 <  1   ) return;

      // With no manager instance the request is skipped without any signal to the graph.
      if(GoogleBillingEventManager.Instance != null)
      {
         GoogleBillingEventManager.Instance.Data.PurchaseProduct(productId, purchaseQuantity);
      }
   }
   
   #endregion
}
