/*
 * Action node whose In takes no inputs and runs no code, and whose Out is always true, so
 * triggering it simply passes control on.
 */
using UnityEngine;

[NodePath("Actions/Notifications")]
[NodeCopyright("Copyright 2015 by Example Games Inc")]
[FriendlyNameAttribute("Register To Receive Local", "Registers with the system to receive local notifications (iOS).")]
[NodeToolTip("Registers with the system to receive local notifications (iOS).")]
public class uScriptAct_RegisterForLocalNotifications : uScriptLogic
{
    public uScriptAct_RegisterForLocalNotifications ()
	{
	}
    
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
