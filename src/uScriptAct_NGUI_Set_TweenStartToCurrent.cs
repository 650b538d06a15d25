/*
 * Calls SetStartToCurrentValue on the UITweener of a given GameObject. It does nothing if the
 * object is null or has no UITweener.
 */
using System;
using System.Diagnostics.CodeAnalysis;

using UnityEngine;

using Object = UnityEngine.Object;

[NodeToolTip("Used to set a NGUI Tweener's starting value to its current value.")]
[FriendlyNameAttribute("Set Tween Start to Current", "Used to set a NGUI Tweener's starting value to its current value.")]
[NodePath("Actions/NGUI Actions")]
[NodeCopyright("Copyright 2016 by Bright Pixel Labs")]
public class uScriptAct_NGUI_Set_TweenStartToCurrent : uScriptLogic
{


    public uScriptAct_NGUI_Set_TweenStartToCurrent()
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
    /// <param name="targetTween">Target.</param>
    public void In([FriendlyNameAttribute("Target","The Target Game Object. It must contain a UITweener component.")] GameObject targetTween)
    {
        if (targetTween == null)
        {
            return;
        }

        // GetComponent returns a single tweener. When the object carries several, the others are
        // not updated.
        UITweener targetUITween = targetTween.GetComponent<UITweener>();

        if (targetUITween == null)
        {
            return;
        }
        
        targetUITween.SetStartToCurrentValue();
    }
}
