/*
 * Assigns text to the UIInput on a given GameObject and, when a non-empty default is given, its
 * default text as well. Nothing is assigned when the GameObject is null or has no UIInput.
 */
using System;
using System.Diagnostics.CodeAnalysis;

using UnityEngine;

using Object = UnityEngine.Object;

[NodeToolTip("Used to set a NGUI UIInput's string value.")]
[FriendlyNameAttribute("Set Input Value", "Used to set a NGUI UIInput's string value.")]
[NodeCopyright("Copyright 2015 by Bright Pixel Labs")]
[NodePath("Actions/NGUI Actions")]
public class uScriptAct_NGUI_Set_InputValue : uScriptLogic
{


    public uScriptAct_NGUI_Set_InputValue()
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
    /// <param name="targetInput">Target.</param>
    /// <param name="targetValue">Value.</param>
    /// <param name="defaultValue">Default.</param>
    public void In([FriendlyNameAttribute("Target","The Target Game Object. It must contain a UIInput component.")] GameObject targetInput, [FriendlyNameAttribute("Value", "The value to which the Target UIInput's text property will be assigned.")] string targetValue, [SocketState(false, false)][FriendlyNameAttribute("Default","The optional default value to assign to the Target UIInput.")] string defaultValue)
    {
        if (targetInput == null)
        {
            return;
        }

        // GetComponent returns the first UIInput on the object itself, not on its children. A
        // missing component skips both assignments.
        var input = targetInput.GetComponent<UIInput>();

        if (input != null)
        {
            // Value is assigned as given, including null or empty.
            input.value = targetValue;

            // A null or empty Default leaves the existing defaultText untouched. For example,
            // Default "" keeps the old default while Value still changes.
            if (!string.IsNullOrEmpty(defaultValue))
            {
                input.defaultText = defaultValue;
            }
        }
    }
}
