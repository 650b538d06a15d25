using UnityEngine;

[NodeToolTip("Sets the consumable state of Google Billing product data with product identifiers matching those in a target list.")]
[FriendlyNameAttribute("Set Product Consumable", "Sets the consumable state of Google Billing product data with product identifiers matching those in a target list.")]
[NodePath("Actions/Google Billing")]
[NodeCopyright("Copyright 2014 by Example Studio")]
public class uScriptAct_GB_SetProductsConsumable: uScriptLogic
{
   #region Properties

   public bool Out
   {
      get { return true; }
   }

   #endregion
   

   #region Methods

   ///<param name="productIds">The identifiers of the products for which this action will set the consumable state.</param>
   ///<param name="consumable">The consumable state to be applied to the products associate with the list of product identifiers.</param>
   public void In([FriendlyNameAttribute("Product Ids", "The identifiers of the products for which this action will set the consumable state.")] string[] productIds,
                  [FriendlyNameAttribute("Consumabe", "The consumable state to be applied to the products associate with the list of product identifiers.")] bool consumable)
   {
      // Only null is rejected here; an empty array is still passed on to the manager.
      if(productIds == null)
         return;

      // With no manager instance the call is skipped, and Out still fires.
      if(GoogleBillingEventManager.Instance != null)
      {
         GoogleBillingEventManager.Instance.Data.SetProductConsumable(productIds, consumable);
      }
   }
   
   #endregion
}
