/*
 * Sets the QueuePurchaseEvents flag on GoogleBillingEventManager.Instance.Data to the given bool.
 * When no manager instance exists, the flag is left unchanged and the call does nothing. Out is
 * always true.
 */
using UnityEngine;

[NodeToolTip("Set the state of queuing for Google Billing product purchases in the Google Billing Event Manager.")]
[FriendlyNameAttribute("Set Purchase Queuing", "Set the state of queuing for Google Billing product purchases in the Google Billing Event Manager.")]
[NodePath("Actions/Google Billing")]
[NodeCopyright("Copyright 2014 by Example Studio")]
public class uScriptAct_GB_SetPurchaseQueuing: uScriptLogic
{
   #region Properties

   public bool Out
   {
      get { return true; }
   }

   #endregion
   

   #region Methods
   
   ///<param name="queuingActive">Should queuing be enabled in the Google Billing Event Manager.</param>
   public void In([FriendlyNameAttribute("Queuing Enabled", "Should queuing be enabled in the Google Billing Event Manager.")] bool queuingActive)
   {
      if(GoogleBillingEventManager.Instance == null)
         return;

      GoogleBillingEventManager.Instance.Data.QueuePurchaseEvents = queuingActive;
   }
   
   #endregion
}
