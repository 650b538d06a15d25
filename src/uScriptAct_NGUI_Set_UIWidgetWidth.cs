/*
 * Sets the width of the UIWidget on a given GameObject. The write is skipped when the object is
 * null or has no UIWidget.
 */
using System;
using System.Diagnostics.CodeAnalysis;

using UnityEngine;

using Object = UnityEngine.Object;

[FriendlyNameAttribute("Set Widget Width", "Used to set the design (inspector) width of a NGUI UIWidget.")]
[NodeToolTip("Used to set the design (inspector) width of a NGUI UIWidget.")]
[NodePath("Actions/NGUI Actions")]
[NodeCopyright("Copyright 2014 by Bright Pixel Labs")]
public class uScriptAct_NGUI_Set_UIWidgetWidth : uScriptLogic
{


    public uScriptAct_NGUI_Set_UIWidgetWidth()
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
    /// <param name="width">Width.</param>
    public void In([FriendlyNameAttribute("Target","The Target Game Object. It must contain a UIWidget component.")] GameObject targetWidget, [FriendlyNameAttribute("Width", "The value to set to the design (inspector) width of the Target UIWidget.")] int width)
    {
        if (targetWidget == null)
        {
            return;
        }

        // Matches a UIWidget or a subclass on the object itself. Widgets on children are not
        // searched.
        var widget = targetWidget.GetComponent<UIWidget>();

        if (widget == null)
        {
            return;
        }

        // The int goes in unchanged, because this node applies no minimum.
        widget.width = width;
    }
}
