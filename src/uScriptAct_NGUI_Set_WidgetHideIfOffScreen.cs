/*
 * Sets the hideIfOffScreen flag to one shared State value on every UIWidget on and under each
 * given GameObject. Null entries and objects without widgets are skipped, and a null array does
 * nothing.
 */
using System;
using System.Linq;
using System.Diagnostics.CodeAnalysis;

using UnityEngine;

using Object = UnityEngine.Object;

[NodeCopyright("Copyright 2013 by Bright Pixel Labs")]
[NodePath("Actions/NGUI Actions")]
[FriendlyNameAttribute("Set Widget Hide If Off Screen", "Used to set 'hide if off screen' flag of NGUI UIWidgets.")]
[NodeToolTip("Used to set 'hide if off screen' flag of NGUI UIWidgets.")]
public class uScriptAct_NGUI_Set_WidgetHideIfOffScreen : uScriptLogic
{


    public uScriptAct_NGUI_Set_WidgetHideIfOffScreen()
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
    /// <param name="state">State.</param>
    public void In([FriendlyNameAttribute("Target(s)","The Target Game Object(s). They must contain a UIWidget component (or a component that derives from it).")] GameObject[] targetWidgets, [FriendlyNameAttribute("State", "The state of the Target UIWidget(s) 'hide if off screen' flag.")][DefaultValue(true)] bool state)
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

            // Nested objects are searched too. Passing a root therefore applies State to all
            // active widgets beneath it, whatever their subtype.
            UIWidget[] widgets = targetWidgets[i].GetComponentsInChildren<UIWidget>();

            if (widgets == null || widgets.Length == 0)
            {
                continue;
            }

            for (int j = 0; j < widgets.Length; ++j)
            {
                // A widget reached from two entries, such as a parent and its child that are both
                // listed, gets the same value twice with the same result.
                widgets[j].hideIfOffScreen = state;
            }
        }
    }
}
