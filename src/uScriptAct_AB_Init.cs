/*
 * Declares a parameterless uScript action node under Actions/Amazon Billing; In takes no inputs
 * and has an empty body, and the Out property always returns true.
 */
using UnityEngine;
using System;
using Object=UnityEngine.Object;

[NodePath("Actions/Amazon Billing")]
[NodeToolTip("Triggers the initialization of in-app purchase services via Amazon Billing on Android.")]
[FriendlyName("Init", "Triggers the initialization of in-app purchase services via Amazon Billing on Android.")]
[NodeCopyright("Copyright 2015 by Bluefield Games")]
public class uScriptAct_AB_Init : uScriptLogic
{
    public bool Out { get { return true; } }
    
    public void In()
    {
    }
}
