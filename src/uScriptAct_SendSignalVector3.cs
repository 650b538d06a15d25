using UnityEngine;

[NodePath("Actions/Signals")]
[NodeCopyright("Copyright 2014 by Example Studio LLC")]
[NodeToolTip("Sends a signal with a Vector3 to the Receive Signal (Vector3) nodes on the Target.")]
[FriendlyName("Send Signal (Vector3)", "Sends a signal with a Vector3 to the Receive Signal (Vector3) nodes on the Target.")]
public class uScriptAct_SendSignalVector3 : uScriptLogic
{
    /// <summary>
    /// Set through SetParent; a sender with no owner sends nothing.
    /// </summary>
    GameObject owner;

    public override void SetParent(GameObject parent)
    {
        owner = parent;
    }

    /// <summary>
    /// Delivered at once to every Receive Signal (Vector3) on the Target itself, not on its
    /// children. A null Target sends nothing; it is not a broadcast.
    /// </summary>
    [FriendlyName("Send Signal")]
    public void SendSignal(GameObject target, string name, Vector3 data)
    {
        if(owner == null || target == null)
        {
            return;
        }

        foreach(uScript_ReceiveSignalVector3 receiver in target.GetComponents<uScript_ReceiveSignalVector3>())
        {
            receiver.OnIncomingSignal(target, name, data);
        }
    }
}
