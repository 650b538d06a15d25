/*
 * A yes/no graph node for product availability. In stores a flag that True returns and False
 * negates. Every call stores false whatever product id is passed, so True always reads false after
 * In runs.
 */
using UnityEngine;


[NodeCopyright("Copyright 2014 by Sample Games LLC")]
[NodeToolTip("Outputs true or false depending upon whether the specified Amazon Billing product is available.")]
[NodePath("Conditions/Amazon Billing")]
[FriendlyName("Is Product Available?", "Outputs true or false depending upon whether the specified Amazon Billing product is available.")]
public class uScriptCon_AB_IsProductAvailable : uScriptLogic
{
   bool isProductAvailable;

   public bool True { get { return isProductAvailable; } }
   public bool False { get { return !isProductAvailable; } }

   public void In( [FriendlyName("Product Id", "The identifier of the product that this action will attempt to purchase.")]
                   string productId )
   {
      this.isProductAvailable = false;
   }
}
