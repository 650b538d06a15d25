/*
 * Sets the number of steps on the UISlider of a given GameObject. It does nothing when the object
 * is null or lacks a UISlider.
 */
using System;
using System.Diagnostics.CodeAnalysis;

using UnityEngine;

using Object = UnityEngine.Object;

[NodeCopyright("Copyright 2013 by Bright Pixel Labs")]
[NodePath("Actions/NGUI Actions")]
[FriendlyNameAttribute("Set Slider Step", "Used to set a NGUI UISlider's step amount.")]
[NodeToolTip("Used to set a NGUI UISlider's step amount.")]
public class uScriptAct_NGUI_Set_SliderSteps : uScriptLogic
{


    public uScriptAct_NGUI_Set_SliderSteps()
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
    /// <param name="targetStep">Value.</param>
    public void In([FriendlyNameAttribute("Target","The Target Game Object. It must contain a UISlider component.")] GameObject targetSlider, [FriendlyNameAttribute("Step Amount", "The value to which the Target UISlider's number of steps property will be assigned.")] int targetStep)
    {
        if (targetSlider == null)
        {
            return;
        }

        // Only the first UISlider on the object itself is used.
        UISlider slider = targetSlider.GetComponent<UISlider>();

        if (slider == null)
        {
            return;
        }
        

        // Any int, including zero and negatives, is passed through. This node does not validate
        // the step count.
        slider.numberOfSteps = targetStep;
    }
}
