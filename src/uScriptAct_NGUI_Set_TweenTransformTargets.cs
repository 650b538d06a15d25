/*
 * Points the from and to Transforms of the TweenTransform on a given GameObject at the Transforms
 * of two other GameObjects. All three objects must be non-null and the target must carry a
 * TweenTransform. Otherwise the node returns without changing anything.
 */
using System;
using System.Linq;
using System.Diagnostics.CodeAnalysis;

using UnityEngine;

using Object = UnityEngine.Object;

[NodePath("Actions/NGUI Actions")]
[FriendlyNameAttribute("Set Tween Transform Targets", "Used to set a NGUI Tween Transform component's tween targets.")]
[NodeToolTip("Used to set a NGUI Tween Transform component's tween targets.")]
[NodeCopyright("Copyright 2014 by Bright Pixel Labs")]
public class uScriptAct_NGUI_Set_TweenTransformTargets : uScriptLogic
{


    public uScriptAct_NGUI_Set_TweenTransformTargets()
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
    /// <param name="targetFrom">From Value.</param>
    /// <param name="targetTo">To Value.</param>
    public void In([FriendlyNameAttribute("Target","The Target Game Object. It must contain a TweenTransform component.")] GameObject targetTween, [FriendlyNameAttribute("From Value", "The Game Object value to assign as the Target's UICenterOnChild component centering target.")] GameObject targetFrom, [FriendlyNameAttribute("To Value", "The Game Object value to assign as the Target's UICenterOnChild component centering target.")] GameObject targetTo)
    {
        if (targetTween == null)
        {
            return;
        }

        // From and To are both checked before any assignment, so the tween never ends up with only
        // one endpoint replaced.
        if (targetFrom == null)
        {
            return;
        }

        if (targetTo == null)
        {
            return;
        }

        TweenTransform targetUITween = targetTween.GetComponent<TweenTransform>();

        if (targetUITween == null)
        {
            return;
        }

        // Transform is a reference type, so the tween holds the live Transforms of these objects
        // rather than copies of their current positions.
        targetUITween.from = targetFrom.transform;
        targetUITween.to = targetTo.transform;
    }
}
