/*
 * Applies a color to the UIWidget on a given GameObject. The write is skipped when the object is
 * null or has no UIWidget.
 */
using System;
using System.Diagnostics.CodeAnalysis;

using UnityEngine;

using Object = UnityEngine.Object;

[NodeToolTip("Used to to set a NGUI UIWidget's color property.")]
[NodePath("Actions/NGUI Actions")]
[NodeCopyright("Copyright 2014 by Bright Pixel Labs")]
[FriendlyNameAttribute("Set Widget Color", "Used to set a NGUI UIWidget's color property.")]
public class uScriptAct_NGUI_Set_WidgetColor : uScriptLogic
{


    public uScriptAct_NGUI_Set_WidgetColor()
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
    /// <param name="targetObj">Target.</param>
    /// <param name="targetColor">Color.</param>
    public void In([FriendlyNameAttribute("Target","The Target Game Object. It must contain a UIWidget component.")] GameObject targetObj, [FriendlyNameAttribute("Value", "The desired color to be applied to the Target UIWidget's color property.")] Color targetColor)
    {

        if (targetObj == null)
        {
            return;
        }

        // Components derived from UIWidget also match here. Only the first one on the object
        // itself is used.
        UIWidget targetUIWidget = targetObj.GetComponent<UIWidget>();

        if (targetUIWidget == null)
        {
            return;
        }

        // Color is a struct, so the whole value is copied in, alpha included.
        targetUIWidget.color = targetColor;

    }
}
