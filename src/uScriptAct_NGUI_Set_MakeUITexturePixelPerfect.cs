/*
 * Resizes the UITexture on a given GameObject by calling its MakePixelPerfect. It does nothing if
 * the object is null or has no UITexture.
 */
using System;
using System.Diagnostics.CodeAnalysis;

using UnityEngine;

using Object = UnityEngine.Object;

[NodePath("Actions/NGUI Actions")]
[FriendlyNameAttribute("Make Texture Pixel Perfect", "Used to adjust a UITexture's dimensions so that they match its source Texture.")]
[NodeCopyright("Copyright 2017 by Bright Pixel Labs")]
[NodeToolTip("Used to adjust a UITexture's dimensions so that they match its source Texture.")]
public class uScriptAct_NGUI_Set_MakeUITexturePixelPerfect : uScriptLogic
{


    public uScriptAct_NGUI_Set_MakeUITexturePixelPerfect()
    {

    }

    /// <summary>
    /// Always true, even when In returns without acting.
    /// </summary>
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
    public void In([FriendlyNameAttribute("Target","The Target Game Object. It must contain a UITexture component.")] GameObject targetWidget)
    {
        if (targetWidget == null)
        {
            return;
        }

        // Only a UITexture on the object itself is looked up. Other widget types on the same
        // object are ignored.
        var widget = targetWidget.GetComponent<UITexture>();

        if (widget == null)
        {
            return;
        }

        widget.MakePixelPerfect();
    }
}
