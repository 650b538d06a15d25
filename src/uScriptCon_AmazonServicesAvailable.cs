/*
 * A build-flag condition whose outputs are constants. True always returns false and False always
 * returns true. In has an empty body, so calling it changes neither output.
 */
using UnityEngine;


[NodeCopyright("Copyright 2015 by Sample Games LLC")]
[NodeToolTip("Outputs true if the current build has AMAZON defined to enable various Amazon services.")]
[NodePath("Conditions/Application")]
[FriendlyName("Amazon Services?", "Outputs true if the current build has AMAZON defined to enable various Amazon services.")]
public class uScriptCon_AmazonServicesAvailable : uScriptLogic
{
   public bool True { get { return false; } }
   public bool False { get { return true; } }

   public void In()
   {

   }
}
