/*
 * Reports through True and False whether billing is usable. The flag is true only when the billing
 * manager singleton exists and reports BillingSupported as true.
 */
using UnityEngine;


[NodeCopyright("Copyright 2014 by Sample Games LLC")]
[NodeToolTip("Outputs true or false depending upon whether the user can make purchases using the Google Billing.")]
[NodePath("Conditions/Google Billing")]
[FriendlyName("Can Make Purchase?", "Outputs true or false depending upon whether the user can make purchases using the Google Billing.")]
public class uScriptCon_GB_CanMakePurchases : uScriptLogic
{
   bool canMakePurchases;

   public bool True { get { return canMakePurchases; } }
   public bool False { get { return !canMakePurchases; } }

   public void In()
   {
      // Comparing this constant with BillingSupported means the result is true only when support
      // is reported as true.
      bool registered = true;

      // The && short-circuits, so BillingSupported is never read when the instance is null.
      this.canMakePurchases =
         ( null != SingletonMonoBehavior<GoogleBillingEventManager>.Instance ) &&
         ( registered == SingletonMonoBehavior<GoogleBillingEventManager>.Instance.BillingSupported );
   }
}
