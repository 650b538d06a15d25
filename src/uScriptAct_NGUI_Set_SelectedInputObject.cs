/*
 * Sets NGUI's current selection, UICamera.selectedObject, and optionally the current control
 * scheme. Unlike the other nodes, it needs no target component and acts on static UICamera state.
 */
using System;
using System.Diagnostics.CodeAnalysis;

using UnityEngine;

using Object = UnityEngine.Object;

[FriendlyNameAttribute("Set Input Selection", "Set NGUI's current input selection target Game Object.")]
[NodeToolTip("Set NGUI's current input selection target Game Object.")]
[NodeCopyright("Copyright 2016 by Bright Pixel Labs")]
[NodePath("Actions/NGUI Actions")]
public class uScriptAct_NGUI_Set_SelectedInputObject : uScriptLogic
{


    public uScriptAct_NGUI_Set_SelectedInputObject()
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
    /// <param name="selection">Selected Object.</param>
    /// <param name="updateControlScheme">Update Scheme.</param>
    /// <param name="controlScheme">Control Scheme.</param>
    public void In([FriendlyNameAttribute("Selected Object","The Game Object to be assigned to NGUI's current input selection target.")] GameObject selection, [SocketState(false, false)][FriendlyNameAttribute("Update Scheme", "Should the specified control scheme to be associated with the NGUI's current input selection target?")] bool updateControlScheme, [SocketState(false, false)][FriendlyNameAttribute("Control Scheme", "The current control scheme to be associated with the NGUI's current input selection target.")] UICamera.ControlScheme controlScheme)
    {
        // When Update Scheme is false, the Control Scheme input is ignored and
        // UICamera.currentScheme keeps its value.
        if (updateControlScheme)
        {
            // Assigned before the selection, so the scheme is already in place when selectedObject
            // changes.
            UICamera.currentScheme = controlScheme;
        }

        // There is no null check, so a null selection is passed straight through.
        UICamera.selectedObject = selection;
    }
}
