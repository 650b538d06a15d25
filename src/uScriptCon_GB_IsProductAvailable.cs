/*
 * Reports through True and False whether a billing product is known. In clears the flag, then
 * looks the id up in the billing manager singleton's Data. It does so only for a non-empty id and
 * an existing manager, so any other case answers False.
 */
using UnityEngine;


[NodeCopyright("Copyright 2014 by Sample Games LLC")]
[NodeToolTip("Outputs true or false depending upon whether the specified Google Billing product is available.")]
[NodePath("Conditions/Google Billing")]
[FriendlyName("Is Product Available?", "Outputs true or false depending upon whether the specified Google Billing product is available.")]
public class uScriptCon_GB_IsProductAvailable : uScriptLogic
{
   bool isProductAvailable;

   public bool True { get { return isProductAvailable; } }
   public bool False { get { return !isProductAvailable; } }

   public void In( [FriendlyName("Product Id", "The identifier of the product that this action will attempt to purchase.")]
                   string productId )
   {
      // Reset each call, so an empty id or a missing manager cannot leave a true result from an
      // earlier call.
      this.isProductAvailable = false;

      // Checked before the singleton, so a null or empty id never reaches ContainsProduct.
      if( !string.IsNullOrEmpty( productId ) )
      {
         if( null != SingletonMonoBehavior<GoogleBillingEventManager>.Instance )
         {
            this.isProductAvailable = SingletonMonoBehavior<GoogleBillingEventManager>.Instance.Data.ContainsProduct( productId );
         }
      }
   }
}
