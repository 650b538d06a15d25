/*
 * Declares a parameterless uScript action node under Actions/Amazon Billing for restoring
 * completed transactions; In takes no inputs and has an empty body, and Out always returns true.
 */
using UnityEngine;
using System;
using Object=UnityEngine.Object;

[NodePath("Actions/Amazon Billing")]
[NodeCopyright("Copyright 2016 by Bluefield Games")]
[NodeToolTip("Triggers an attempt to restore completed transations for the user from Amazon Billing. Restore requests run asynchronously. Use the Amazon Billing Event block to listen for the result of the restore request.")]
[FriendlyName("Restore Completed Transactions", "Triggers an attempt to restore completed transations for the user from Amazon Billing. Restore requests run asynchronously. Use the Amazon Billing Event block to listen for the result of the restore request.")]
public class uScriptAct_AB_RestoreCompletedTransactions : uScriptLogic
{
    public bool Out { get { return true; } }

    public void In()
    {
    }
}
