/*
 * Graph action node that, when In fires, writes the player's runtime platform to an out socket;
 * Out always returns true, so flow continues unconditionally.
 */
namespace uScriptAct
{
    using UnityEngine;

    //! System node that returns General Device information.
    [NodeCopyright("Copyright 2013 by Example Studio")]
    [NodeToolTip("Returns the current Runtime Plaform of the Untiy player.")]
	[NodePath("Actions/Application")]
    [FriendlyName("Get Runtime Platform", "Returns the current Runtime Plaform of the Untiy player.")]
    public class uScriptAct_GetRuntimePlatform : uScriptLogic
    {
        public bool Out
        {
            get
            {
                return true;
            }
        }

        public void In([FriendlyName("platform", "Returns the platform the game is running (Read Only).")] out RuntimePlatform platform)
        {
            // The value comes from RuntimePlatformHelper rather than being read here directly.
            platform = RuntimePlatformHelper.GetRuntimePlatform();
        }
    }
}
