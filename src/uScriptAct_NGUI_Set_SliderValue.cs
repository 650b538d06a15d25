/*
 * Sets the value of the UISlider on a given GameObject. It does nothing when the object is null or
 * has no UISlider.
 */
using System;
using System.Diagnostics.CodeAnalysis;

using UnityEngine;

using Object = UnityEngine.Object;

[NodeToolTip("Used to set a NGUI UISlider's value.")]
[FriendlyNameAttribute("Set Slider Value", "Used to set a NGUI UISlider's value.")]
[NodePath("Actions/NGUI Actions")]
[NodeCopyright("Copyright 2013 by Bright Pixel Labs")]
public class uScriptAct_NGUI_Set_SliderValue : uScriptLogic
{


    public uScriptAct_NGUI_Set_SliderValue()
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
    /// <param name="targetSlider">Target.</param>
    /// <param name="targetValue">Value.</param>
    public void In([FriendlyNameAttribute("Target","The Target Game Object. It must contain a UISlider component.")] GameObject targetSlider, [FriendlyNameAttribute("Value", "The value to which the Target UISlider's sliderValue property will be assigned.")] float targetValue)
    {
        if (targetSlider == null)
        {
            return;
        }

        // GetComponent searches only this object, so a slider on a child is not found.
        UISlider slider = targetSlider.GetComponent<UISlider>();

        if (slider == null)
        {
            return;
        }
        
        // The float is written as given. No clamping happens in this node.
        slider.value = targetValue;
    }
}
