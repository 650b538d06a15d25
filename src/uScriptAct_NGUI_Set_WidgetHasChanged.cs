/*
 * Calls MarkAsChanged on every UIWidget found on and under each given GameObject. Null array
 * entries and objects with no widgets are skipped, and a null array makes the node do nothing.
 */
using System;
using System.Linq;
using System.Diagnostics.CodeAnalysis;

using UnityEngine;

using Object = UnityEngine.Object;

[FriendlyNameAttribute("Set Widget Has Changed", "Used to mark NGUI UIWidgets has having changed.")]
[NodePath("Actions/NGUI Actions")]
[NodeCopyright("Copyright 2015 by Bright Pixel Labs")]
[NodeToolTip("Used to mark NGUI UIWidgets has having changed.")]
public class uScriptAct_NGUI_Set_WidgetHasChanged : uScriptLogic
{


    public uScriptAct_NGUI_Set_WidgetHasChanged()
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
    /// <param name="targetWidgets">Target(s).</param>
    public void In([FriendlyNameAttribute("Target(s)","The Target Game Object(s). They must contain a UIWidget component (or a component that derives from it).")] GameObject[] targetWidgets)
    {
        if (targetWidgets == null)
        {
            return;
        }

        // Each entry is handled on its own, so a null entry does not stop the rest of the array.
        for (int i = 0; i < targetWidgets.Length; ++i)
        {
            if (targetWidgets[i] == null)
            {
                continue;
            }

            // GetComponentsInChildren includes the object's own components and, by default, only
            // active children. Widgets on inactive children are not reached.
            UIWidget[] widgets = targetWidgets[i].GetComponentsInChildren<UIWidget>();

            if (widgets == null || widgets.Length == 0)
            {
                continue;
            }

            for (int j = 0; j < widgets.Length; ++j)
            {
#pragma warning disable 0618
                widgets[j].MarkAsChanged();
#pragma warning restore 0618
            }
        }
    }
}
