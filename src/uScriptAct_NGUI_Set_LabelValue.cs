/*
 * Builds a string from a base value plus optional debug values and object names, then writes it to
 * the UILabel on a given GameObject. Debug values are appended first through ToString, then object
 * names through their name property, with newlines separating the items within each list. Nothing
 * is written when the GameObject is null or lacks a UILabel.
 */
using System;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;

using UnityEngine;

using Object = UnityEngine.Object;

[NodeCopyright("Copyright 2013 by Bright Pixel Labs")]
[NodePath("Actions/NGUI Actions")]
[NodeToolTip("Used to set a NGUI UILabel's string value.")]
[FriendlyNameAttribute("Set Label Value", "Used to set a NGUI UILabel's string value.")]
public class uScriptAct_NGUI_Set_LabelValue : uScriptLogic
{


    public uScriptAct_NGUI_Set_LabelValue()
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
    /// <param name="targetLabel">Target.</param>
    /// <param name="targetValue">Value.</param>
    /// <param name="debugValues">Debug Value(s).</param>
    /// <param name="debugObjectNames">Debug Objects Names(s).</param>
    public void In([FriendlyNameAttribute("Target","The Target Game Object. It must contain a UILabel component.")] GameObject targetLabel, [FriendlyNameAttribute("Value", "The value to which the Target UILabel's text property will be assigned.")] string targetValue, [SocketState(false, false)][FriendlyNameAttribute("Debug Value(s)","Optional objects that will be converted to strings to which Target UILabel's text property will be assigned.")] object[] debugValues, [SocketState(false, false)][FriendlyNameAttribute("Debug Objects Names(s)","Optional UnityEngine Objects to which Target UILabel's text property will be assigned.")] Object[] debugObjectNames)
    {
        if (targetLabel == null)
        {
            return;
        }

        UILabel targetUILabel = targetLabel.GetComponent<UILabel>();

        if (targetUILabel == null)
        {
            return;
        }
        // Items are appended directly after targetValue, with no separator before the first one.
        // For Value "Score: " and debug values {3, 7}, the text becomes "Score: 3\n7".
        if (debugValues != null && debugValues.Length > 0)
        {
            for (int i = 0; i < debugValues.Length; i++)
            {
                targetValue += debugValues[i].ToString();

                // A newline goes only between items, never after the last one.
                if (i < debugValues.Length - 1)
                {
                    targetValue += "\n";
                }
            }
        }

        // Names follow the last debug value with no newline between the two lists. Adding names
        // {A, B} to the example above gives "Score: 3\n7A\nB".
        if (debugObjectNames != null && debugObjectNames.Length > 0)
        {
            for (int i = 0; i < debugObjectNames.Length; i++)
            {
                targetValue += debugObjectNames[i].name;

                if (i < debugObjectNames.Length - 1)
                {
                    targetValue += "\n";
                }
            }
        }

        // The label is assigned once, after both lists have been appended, so it changes in a
        // single step.
        targetUILabel.text = targetValue;
    }
}
