/*
 * Reports through True and False whether more-apps content is cached. In takes no input and always
 * checks the library's default location, except on television devices.
 */
using UnityEngine;


[NodeCopyright("Copyright 2014 by Sample Games LLC")]
[NodeToolTip("Outputs true or false depending upon whether more apps info has been cached from Chartboost.")]
[NodePath("Conditions/Chartboost")]
[FriendlyName("Has Cached More Apps?", "Outputs true or false depending upon whether more apps info has been cached from Chartboost.")]
public class uScriptCon_CB_HasCachedMoreApps : uScriptLogic
{
   bool isCached;


   public bool True { get { return isCached; } }
   public bool False { get { return !isCached; } }


   public void In()
   {
      // The short-circuit puts the device test first, so a television device yields false without
      // calling hasMoreApps.
      this.isCached = ( !WELTAREXNativeUtilities.IsTelevisionDevice() ) &&
                      ( ChartboostSDK.Chartboost.hasMoreApps( ChartboostSDK.CBLocation.Default ) );
   }
}
