/*
 * A yes/no graph node for purchase ability. In stores false in the flag that True returns and
 * False negates, so every call routes the graph through the False output.
 */
using UnityEngine;


[NodeCopyright("Copyright 2014 by Sample Games LLC")]
[NodeToolTip("Outputs true or false depending upon whether the user can make purchases using the Apple Store Kit.")]
[NodePath("Conditions/Store Kit")]
[FriendlyName("Can Make Purchase?", "Outputs true or false depending upon whether the user can make purchases using the Apple Store Kit.")]
public class uScriptCon_SK_CanMakePurchases : uScriptLogic
{
   bool canMakePurchases;

   public bool True { get { return canMakePurchases; } }
   public bool False { get { return !canMakePurchases; } }

   public void In()
   {
      this.canMakePurchases = false;
   }
}
