/*
 * Sets the minimum and maximum indexes of the UIWrapContent on a given GameObject and, when asked,
 * calls its SortBasedOnScrollMovement. Nothing happens when the object is null or has no
 * UIWrapContent.
 */
using System;
using System.Diagnostics.CodeAnalysis;

using UnityEngine;

using Object = UnityEngine.Object;

[FriendlyNameAttribute("Set Wrap Content Indexes", "Used to set the minimum and maximum indexes of a NGUI UIWrapContent.")]
[NodeToolTip("Used to set the minimum and maximum indexes of a NGUI UIWrapContent.")]
[NodePath("Actions/NGUI Actions")]
[NodeCopyright("Copyright 2015 by Bright Pixel Labs")]
public class uScriptAct_NGUI_Set_UIWrapContentMinMax : uScriptLogic
{


    public uScriptAct_NGUI_Set_UIWrapContentMinMax()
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
    /// <param name="max">Maximum.</param>
    /// <param name="min">Minimum.</param>
    /// <param name="reset">Reset Positions.</param>
    public void In([FriendlyNameAttribute("Target","The Target Game Object. It must contain a UIWrapContent component.")] GameObject target, [FriendlyNameAttribute("Minimum", "The minimum index value to be assigned to the Target UIWrapContent.")] int min, [FriendlyNameAttribute("Maximum", "The maximum index value to be assigned to the Target UIWrapContent.")] int max, [SocketState(false, false)][FriendlyNameAttribute("Reset Positions", "Should Target UIWrapContent reset its child Game Objects' positions after the indexes have been updated?")] bool reset)
    {
        if (target == null)
        {
            return;
        }
        
        // Only the object itself is searched for the UIWrapContent.
        UIWrapContent wrapContentComponent = target.GetComponent<UIWrapContent>();
        
        if (wrapContentComponent == null)
        {
            return;
        }
        
        // Both bounds are written as given. The node does not compare min with max, so for example
        // min 5 and max 2 are stored as they are.
        wrapContentComponent.minIndex = min;
        wrapContentComponent.maxIndex = max;
        
        // The sort runs only after both indexes are in place, so it sees the new range. When Reset
        // Positions is false, the sort is not called at all.
        if (reset)
        {
            wrapContentComponent.SortBasedOnScrollMovement();
        }
    }
}
