/*
 * Declares the Store Kit "Restore Completed Transactions" node for the uScript graph, whose
 * tooltip points listeners to the Store Kit Event block for the result. Out always reads true, so
 * flow continues as soon as In returns.
 */
using UnityEngine;

[NodeCopyright("Copyright 2014 by Sample Studio")]
[NodePath("Actions/Store Kit")]

[NodeToolTip("Triggers an attempt to restore completed transations for the user from the Apple Store Kit. Restore requests run asynchronously. Use the Store Kit Event block to listen for the result of the restore request.")]
[FriendlyNameAttribute("Restore Completed Transactions", "Triggers an attempt to restore completed transations for the user from the Apple Store Kit. Restore requests run asynchronously. Use the Store Kit Event block to listen for the result of the restore request.")]
public class uScriptAct_SK_RestoreCompletedTransactions : uScriptLogic
{


	public bool Out
	{
		get
		{
			return true;
		}
	}
	
	public void In()
	{
	}
	

}
