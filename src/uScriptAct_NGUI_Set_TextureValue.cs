/*
 * Assigns a texture, and optionally a material, to the UITexture on a given GameObject, then
 * optionally resizes it with MakePixelPerfect. The steps run in that order, so the resize runs
 * against the newly assigned texture and material. Nothing changes when the object is null or
 * lacks a UITexture.
 */
using System;
using System.Diagnostics.CodeAnalysis;

using UnityEngine;

using Object = UnityEngine.Object;

[NodePath("Actions/NGUI Actions")]
[NodeCopyright("Copyright 2013 by Bright Pixel Labs")]
[FriendlyNameAttribute("Set Texture Value", "Used to set a NGUI UITexture's Texture property.")]
[NodeToolTip("Used to set a NGUI UITexture's Texture property.")]
public class uScriptAct_NGUI_Set_TextureValue : uScriptLogic
{


    public uScriptAct_NGUI_Set_TextureValue()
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
    /// <param name="targetTexture">Value.</param>
    public void In([FriendlyNameAttribute("Target","The Target Game Object. It must contain a UITexture component.")] GameObject targetObj, [FriendlyNameAttribute("Value", "The Texture to which the Target UITexture's Texture property will be assigned.")] Texture targetTexture, [SocketState(false, false)][FriendlyNameAttribute("Value", "The Material to which the Target UITexture's material property will be assigned.")] Material targetMaterial, [SocketState(false, false)][FriendlyNameAttribute("Pixel Perfect", "Specifies that the Target UITexture's should adjust its bounds to match the texture.")] bool pixelPerfect)
    {
        if (targetObj == null)
        {
            return;
        }

        UITexture targetUITexture = targetObj.GetComponent<UITexture>();

        if (targetUITexture == null)
        {
            return;
        }

        // Always assigned, so a null Texture input replaces the current texture with null.
        targetUITexture.mainTexture = targetTexture;

        // A null material leaves the existing material in place rather than clearing it.
        if (targetMaterial != null)
        {
            targetUITexture.material = targetMaterial;
        }

        // When Pixel Perfect is false, this node leaves the widget's size alone.
        if (pixelPerfect)
        {
            targetUITexture.MakePixelPerfect();
        }
    }
}
