/*
 * Passes an array of product ids to GoogleBillingEventManager.Instance.Data.RequestProductData
 * when the array holds at least one entry and the manager exists. Out is always true, and nothing
 * here waits for the data. The GB_GetProductData node reads product details from the same Data
 * object.
 */
using UnityEngine;

[NodeToolTip("Triggers an attempt to request product data for a list of product identifiers from Google Billing. " +
             "Data requests run asynchronously. Use the Google Billing Event block to listen "                     +
             "for the result of the data request.")]

[FriendlyNameAttribute("Request Product Data", "Triggers an attempt to request product data for a list of product identifiers from Google Billing. " +
                                               "Data requests run asynchronously. Use the Google Billing Event block to listen "                     +
                                               "for the result of the data request.")]
[NodePath("Actions/Google Billing")]
[NodeCopyright("Copyright 2014 by Example Studio")]
public class uScriptAct_GB_RequestProductData: uScriptLogic
{
   #region Properties

   public bool Out
   {
      get { return true; }
   }

   #endregion
   

   #region Methods
   
   ///<param name="productIds">The identifiers of the products for which this action will request data.</param>
   public void In([FriendlyNameAttribute("Product Ids", "The identifiers of the products for which this action will request data.")] string[] productIds)
   {
      // Both null and zero-length arrays are rejected. Individual entries are not checked, so an
      // array that contains null or empty ids is passed on as it is.
      if(productIds == null || productIds.Length == 0)
         return;

      if(GoogleBillingEventManager.Instance != null)
      {
         GoogleBillingEventManager.Instance.Data.RequestProductData(productIds);
      }
   }
   
   #endregion
}
