/*
 * Sets the value of the UIScrollBar on a given GameObject. The write is skipped when the object is
 * null or has no UIScrollBar.
 */
using System;
using System.Diagnostics.CodeAnalysis;

using UnityEngine;

using Object = UnityEngine.Object;

[NodeCopyright("Copyright 2013 by Bright Pixel Labs")]
[NodeToolTip("Used to set a NGUI UIScrollBar's value.")]
[NodePath("Actions/NGUI Actions")]
[FriendlyNameAttribute("Set Scroll Bar Value", "Used to set a NGUI UIScrollBar's value.")]
public class uScriptAct_NGUI_Set_ScrollBarValue : uScriptLogic
{


    public uScriptAct_NGUI_Set_ScrollBarValue()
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
    /// <param name="targetScrollBar">Target.</param>
    /// <param name="targetValue">Value.</param>
    public void In([FriendlyNameAttribute("Target","The Target Game Object. It must contain a UIScrollBar component.")] GameObject targetScrollBar, [FriendlyNameAttribute("Value", "The value to which the Target UIScrollBar's scrollValue property will be assigned.")] float targetValue)
    {
        if (targetScrollBar == null)
        {
            return;
        }

        // Looks only on the object itself, not on its children.
        UIScrollBar scrollBar = targetScrollBar.GetComponent<UIScrollBar>();

        if (scrollBar == null)
        {
            return;
        }
        
        // This node does no clamping. Any range handling belongs to the UIScrollBar value setter.
        scrollBar.value = targetValue;
    }
}
