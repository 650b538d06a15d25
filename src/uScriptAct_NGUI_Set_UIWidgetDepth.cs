/*
 * Sets the depth of the UIWidget on a given GameObject. The write is skipped when the object is
 * null or has no UIWidget.
 */
using System;
using System.Diagnostics.CodeAnalysis;

using UnityEngine;

using Object = UnityEngine.Object;

[FriendlyNameAttribute("Set Widget Depth", "Used to set the panel depth of a NGUI UIWidget.")]
[NodeToolTip("Used to set the panel depth of a NGUI UIWidget.")]
[NodePath("Actions/NGUI Actions")]
[NodeCopyright("Copyright 2015 by Bright Pixel Labs")]
public class uScriptAct_NGUI_Set_UIWidgetDepth : uScriptLogic
{


    public uScriptAct_NGUI_Set_UIWidgetDepth()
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
    /// <param name="depth">Depth.</param>
    public void In([FriendlyNameAttribute("Target","The Target Game Object. It must contain a UIWidget component.")] GameObject targetWidget, [FriendlyNameAttribute("Depth", "The value to set to the panel depth of the Target UIWidget.")] int depth)
    {
        if (targetWidget == null)
        {
            return;
        }

        // GetComponent<UIWidget> also matches components derived from UIWidget, and returns only
        // the first one found on the object.
        var widget = targetWidget.GetComponent<UIWidget>();

        if (widget == null)
        {
            return;
        }

        // Any int is passed through, including negatives.
        widget.depth = depth;
    }
}
