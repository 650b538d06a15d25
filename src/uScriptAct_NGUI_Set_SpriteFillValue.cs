/*
 * Writes a fill amount to the UISprite on a given GameObject. The write is skipped when the object
 * is null or has no UISprite.
 */
using System;
using System.Diagnostics.CodeAnalysis;

using UnityEngine;

using Object = UnityEngine.Object;

[NodeCopyright("Copyright 2013 by Bright Pixel Labs")]
[NodeToolTip("Used to set a NGUI UISprite's fill property.")]
[FriendlyNameAttribute("Set Sprite Fill Value", "Used to set a NGUI UISprite's fill property.")]
[NodePath("Actions/NGUI Actions")]
public class uScriptAct_NGUI_Set_SpriteFillValue : uScriptLogic
{


    public uScriptAct_NGUI_Set_SpriteFillValue()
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
    /// <param name="targetSprite">Target.</param>
    /// <param name="targetValue">Value.</param>
    public void In([FriendlyNameAttribute("Target","The Target Game Object. It must contain a UISprite component.")] GameObject targetSprite, [FriendlyNameAttribute("Value", "The value to which the Target UISprite's fill property will be assigned.")] float targetValue)
    {
        if (targetSprite == null)
        {
            return;
        }

        // Only UISprite is looked up. A widget of another type on the object, such as a UITexture,
        // does not count.
        UISprite widget = targetSprite.GetComponent<UISprite>();

        if (widget == null)
        {
            return;
        }

        // targetValue goes in unchanged, because this node does not clamp it.
        widget.fillAmount = targetValue;
    }
}
