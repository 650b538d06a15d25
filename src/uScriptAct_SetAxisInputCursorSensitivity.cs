/*
 * Sets the movement and scroll sensitivity of the UICameraAxisInputCursor on a given GameObject,
 * raising each value to at least 0.001. Nothing changes when the object is null or lacks that
 * component.
 */
using System;
using System.Linq;
using System.Diagnostics.CodeAnalysis;

using UnityEngine;

using Object = UnityEngine.Object;

[NodeToolTip("Sets the movement and scroll sensitivity of a (UICamera) Axis Input Cursor component.")]
[FriendlyNameAttribute("Sets Axis Input Cursor Sensitivity", "Sets the movement and scroll sensitivity of a (UICamera) Axis Input Cursor component.")]
[NodeCopyright("Copyright 2015 by Bright Pixel Labs")]
[NodePath("Actions/NGUI Actions")]
public class uScriptAct_SetAxisInputCursorSensitivity : uScriptLogic
{


    public uScriptAct_SetAxisInputCursorSensitivity()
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
    /// <param name="targetCursor">Target.</param>
    /// <param name="movementSensitivity">Movement Sensitivity.</param>
    /// <param name="scrollingSensitivity">Scroll Sensitivity.</param>
    public void In([FriendlyNameAttribute("Target","The Target Game Object. It must contain a UICameraAxisInputCursor component.")] GameObject targetCursor, [DefaultValue(0.001f)][FriendlyNameAttribute("Movement Sensitivity", "The movement sensitivity to be applied to the Target UICameraAxisInputCursor.")] float movementSensitivity, [DefaultValue(0.001f)][FriendlyNameAttribute("Scroll Sensitivity", "The scroll sensitivity to be applied to the Target UICameraAxisInputCursor.")] float scrollingSensitivity)
    {
        if (targetCursor == null)
        {
            return;
        }

        // Only the object itself is searched, so a cursor component on a child is not found.
        UICameraAxisInputCursor cursor = targetCursor.GetComponent<UICameraAxisInputCursor>();

        if (cursor == null)
        {
            return;
        }

        // Mathf.Max sets a floor of 0.001. An input of 0 or -2 stores 0.001, while 0.05 is kept as
        // 0.05. The floor equals the 0.001 default on both inputs.
        cursor.axisSensitivityMovement = Mathf.Max(0.001f, movementSensitivity);
        // Clamped on its own, so a low scroll value has no effect on the movement value set above.
        cursor.axisSensitivityScrolling = Mathf.Max(0.001f, scrollingSensitivity);
    }
}
