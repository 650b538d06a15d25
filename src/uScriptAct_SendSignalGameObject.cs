using UnityEngine;

[NodePath("Actions/Signals")]
[NodeCopyright("Copyright 2014 by Example Studio LLC")]
[NodeToolTip("Sends a signal with a Game Object to the Receive Signal (Game Object) nodes on the Target.")]
[FriendlyName("Send Signal (Game Object)", "Sends a signal with a Game Object to the Receive Signal (Game Object) nodes on the Target.")]
public class uScriptAct_SendSignalGameObject : uScriptLogic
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
    /// Delivered at once to every Receive Signal (Game Object) on the Target itself, not on its
    /// children. A null Target sends nothing; it is not a broadcast.
    /// </summary>
    [FriendlyName("Send Signal")]
    public void SendSignal(GameObject target, string name, GameObject data)
    {
        if(owner == null || target == null)
        {
            return;
        }

        foreach(uScript_ReceiveSignalGameObject receiver in target.GetComponents<uScript_ReceiveSignalGameObject>())
        {
            receiver.OnIncomingSignal(target, name, data);
        }
    }
}
