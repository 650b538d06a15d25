/*
 * Starts Google in-app billing through Prime31.GoogleIAB with the public key from
 * WELTAREXNativeUtilities.GetPlatformPublicKey, then turns on automatic signature verification.
 * Plugin logging is enabled only in debug builds. Out is always true.
 */
using UnityEngine;

[FriendlyNameAttribute("Init", "Triggers the initialization of in-app purchase services via Google Billing on Android.")]
[NodeToolTip("Triggers the initialization of in-app purchase services via Google Billing on Android.")]
[NodeCopyright("Copyright 2014 by Example Studio")]
[NodePath("Actions/Google Billing")]
public class uScriptAct_GB_Init: uScriptLogic
{
   #region Properties

   public bool Out
   {
      get { return true; }
   }

   #endregion
   

   #region Methods
   
   public void In()
   {
      Prime31.GoogleIAB.init                            (WELTAREXNativeUtilities.GetPlatformPublicKey());
      Prime31.GoogleIAB.setAutoVerifySignatures      (true);
      Prime31.GoogleIAB.enableLogging                     (UnityEngine.Debug.isDebugBuild);
   }

   #endregion
}
