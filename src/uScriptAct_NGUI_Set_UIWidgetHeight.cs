/*
 * Sets the height of the UIWidget on a given GameObject. The write is skipped when the object is
 * null or has no UIWidget.
 */
using System;
using System.Diagnostics.CodeAnalysis;

using UnityEngine;

using Object = UnityEngine.Object;

[NodePath("Actions/NGUI Actions")]
[NodeToolTip("Used to set the design (inspector) height of a NGUI UIWidget.")]
[NodeCopyright("Copyright 2014 by Bright Pixel Labs")]
[FriendlyNameAttribute("Set Widget Height", "Used to set the design (inspector) height of a NGUI UIWidget.")]
public class uScriptAct_NGUI_Set_UIWidgetHeight : uScriptLogic
{


    public uScriptAct_NGUI_Set_UIWidgetHeight()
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
    /// <param name="targetWidget">Target.</param>
    /// <param name="height">Height.</param>
    public void In([FriendlyNameAttribute("Target","The Target Game Object. It must contain a UIWidget component.")] GameObject targetWidget, [FriendlyNameAttribute("Height", "The value to set to the design (inspector) height of the Target UIWidget.")] int height)
    {
        if (targetWidget == null)
        {
            return;
        }

        // Matches a UIWidget or a subclass on the object itself. A second widget on the same
        // object is left alone.
        var widget = targetWidget.GetComponent<UIWidget>();

        if (widget == null)
        {
            return;
        }

        // The int goes in unchanged, because this node applies no minimum.
        widget.height = height;
    }
}
