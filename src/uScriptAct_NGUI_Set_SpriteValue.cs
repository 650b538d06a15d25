/*
 * Changes the sprite shown by the UISprite on a given GameObject by assigning its sprite name. It
 * does nothing when the object is null or has no UISprite.
 */
using System;
using System.Diagnostics.CodeAnalysis;

using UnityEngine;

using Object = UnityEngine.Object;

[FriendlyNameAttribute("Set Sprite Value", "Used to set a NGUI UISprite's string sprite name property.")]
[NodeToolTip("Used to set a NGUI UISprite's string sprite name property.")]
[NodeCopyright("Copyright 2013 by Bright Pixel Labs")]
[NodePath("Actions/NGUI Actions")]
public class uScriptAct_NGUI_Set_SpriteValue : uScriptLogic
{


    public uScriptAct_NGUI_Set_SpriteValue()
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
    public void In([FriendlyNameAttribute("Target","The Target Game Object. It must contain a UISprite component.")] GameObject targetSprite, [FriendlyNameAttribute("Value", "The value to which the Target UISprite's sprite name property will be assigned.")] string targetValue)
    {
        if (targetSprite == null)
        {
            return;
        }

        // Only the object itself is searched, not its children.
        UISprite widget = targetSprite.GetComponent<UISprite>();

        if (widget == null)
        {
            return;
        }

        // The name is assigned as given, including null or empty. This node does not check it
        // against anything.
        widget.spriteName = targetValue;
    }
}
