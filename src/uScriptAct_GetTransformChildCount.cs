/*
 * Action node that counts a Transform's direct children, either all of them or only those whose
 * GameObject is active in the hierarchy; a null Transform gives 0 and Out is always true.
 */
using UnityEngine;

[NodeCopyright("Copyright 2014 by Example Studio")]
[NodePath("Actions/Variables/Transform")]
[FriendlyName("Get Child Count", "Returns the Target Transform's child count. Optionally returns the count of active children.")]
[NodeToolTip("Returns the Target Transform's child count. Optionally returns the count of active children.")]
public class uScriptAct_GetTransformChildCount : uScriptLogic
{
    public bool Out
    {
        get
        {
            return true;
        }
    }

    public void In([FriendlyName("Target", "The Target Transform.")] Transform targetTransform,
                   [SocketState(false, false)][FriendlyName("Active Only", "Indicates that the count provided should only include active child Transforms.")] bool activeChildrenOnly,
                   [FriendlyName("Child Count", "The count of child Transforms for the specified Target Transform.")] out int childCount)
    {
        childCount = 0;
        if (targetTransform == null)
        {
            return;
        }

        if (activeChildrenOnly)
        {
            Transform childTransform = null;
            // The total is read once and each direct child visited by index; grandchildren are not
            // counted.
            int totalChildCount = targetTransform.childCount;
            for (int iChild = 0; iChild < totalChildCount; iChild++)
            {
                childTransform = targetTransform.GetChild(iChild);
                if (childTransform != null)
                {
                    // activeInHierarchy also depends on parents, so when the target itself is
                    // inactive every child is skipped and the count is 0.
                    if (childTransform.gameObject.activeInHierarchy)
                    {
                        ++childCount;
                    }
                }
            }
        }
        else
        {
            childCount = targetTransform.childCount;
        }
    }
}
