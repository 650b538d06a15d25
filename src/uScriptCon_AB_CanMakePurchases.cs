/*
 * A yes/no graph node for purchase ability. Calling In writes a flag; True returns it and False
 * returns its negation. In always stores false, so after any call the False output is the one that
 * reads true.
 */
using UnityEngine;


[NodeCopyright("Copyright 2015 by Sample Games LLC")]
[NodeToolTip("Outputs true or false depending upon whether the user can make purchases using the Amazon Billing.")]
[NodePath("Conditions/Amazon Billing")]
[FriendlyName("Can Make Purchase?", "Outputs true or false depending upon whether the user can make purchases using the Amazon Billing.")]
public class uScriptCon_AB_CanMakePurchases : uScriptLogic
{
   bool canMakePurchases;

   public bool True { get { return canMakePurchases; } }
   public bool False { get { return !canMakePurchases; } }

   public void In()
   {
      this.canMakePurchases = false;
   }
}
