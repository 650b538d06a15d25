using UnityEngine;

[NodePath("Actions/Signals")]
[NodeCopyright("Copyright 2014 by Example Studio LLC")]
[NodeToolTip("Sends a signal with no data to the Receive Signal nodes on the Target.")]
[FriendlyName("Send Signal", "Sends a signal with no data to the Receive Signal nodes on the Target.")]
public class uScriptAct_SendSignal : uScriptLogic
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
    /// Delivered at once to every Receive Signal on the Target itself, not on its
    /// children. A null Target sends nothing; it is not a broadcast.
    /// </summary>
    [FriendlyName("Send Signal")]
    public void SendSignal(GameObject target, string name)
    {
        if(owner == null || target == null)
        {
            return;
        }

        foreach(uScript_ReceiveSignal receiver in target.GetComponents<uScript_ReceiveSignal>())
        {
            receiver.OnIncomingSignal(target, name);
        }
    }
}
