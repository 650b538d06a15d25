/*
 * Runs the WrapContent step of the UIWrapContent on a given GameObject. It can optionally force
 * first-time initialization by setting the component's mFirstTime flag around the call. Nothing
 * happens when the object is null or has no UIWrapContent.
 */
using System;
using System.Diagnostics.CodeAnalysis;

using UnityEngine;

using Object = UnityEngine.Object;

[NodePath("Actions/NGUI Actions")]
[NodeToolTip("Used to trigger the wrapping behavior of a NGUI UIWrapContent.")]
[FriendlyNameAttribute("Wrap UIWrap Content", "Used to trigger the wrapping behavior of a NGUI UIWrapContent.")]
[NodeCopyright("Copyright 2015 by Bright Pixel Labs")]
public class uScriptAct_NGUI_WrapUIWrapContent : uScriptLogic
{


    public uScriptAct_NGUI_WrapUIWrapContent()
    {

    }

    public bool Out
    {
        get
        {
            return true;
        }
    }

    /// <returns>
    /// void - no return.
    /// </returns>
    /// <param name="target">Target.</param>
    /// <param name="firstTime">Force Init.</param>
    public void In([FriendlyNameAttribute("Target","The Target Game Object. It must contain a UIWrapContent component.")] GameObject target, [FriendlyNameAttribute("Force Init", "Indicates that initialization events should be triggered for all items in the current scroll range.")] bool firstTime)
    {
        if (target == null)
        {
            return;
        }
        
        UIWrapContent wrapContentComponent = target.GetComponent<UIWrapContent>();
        
        if (wrapContentComponent == null)
        {
            return;
        }

        // When Force Init is false, mFirstTime keeps whatever value it already had for this call.
        if (firstTime)
        {
            wrapContentComponent.mFirstTime = true;
        }
        
        wrapContentComponent.WrapContent();

        // Cleared after every call, even when Force Init is false, so a forced init applies only
        // to this one WrapContent run.
        wrapContentComponent.mFirstTime = false;
    }
}
