/*
 * Calls UpdateAnchors on the UIWidget of a given GameObject. It does nothing when the object is
 * null or has no UIWidget.
 */
using System;
using System.Diagnostics.CodeAnalysis;

using UnityEngine;

using Object = UnityEngine.Object;

[NodeCopyright("Copyright 2015 by Bright Pixel Labs")]
[NodeToolTip("Used to trigger an anchoring update for a NGUI UIWidget.")]
[FriendlyNameAttribute("Update Widget Anchoring", "Used to trigger an anchoring update for a NGUI UIWidget. NOTE - This action will not have any effect on UIWdigets with anchor on start defined.")]
[NodePath("Actions/NGUI Actions")]
public class uScriptAct_NGUI_UpdateUIWidgetAnchoring : uScriptLogic
{


    public uScriptAct_NGUI_UpdateUIWidgetAnchoring()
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
    public void In([FriendlyNameAttribute("Target","The Target Game Object. It must contain a UIWidget component.")] GameObject targetWidget)
    {
        if (targetWidget == null)
        {
            return;
        }

        // Only the first UIWidget, or subclass of it, on the object itself is updated. Widgets on
        // children are not.
        var widget = targetWidget.GetComponent<UIWidget>();

        if (widget == null)
        {
            return;
        }

        widget.UpdateAnchors();
    }
}
