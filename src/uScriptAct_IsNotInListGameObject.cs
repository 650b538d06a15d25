/*
 * Action node that removes from the targets every GameObject found in a list and outputs what
 * remains, then raises In List when at least one target was removed and Not In List otherwise.
 * Both exits read one flag set by TestIfInList. A null target array or null list gives an empty
 * result with In List false.
 */
using System;
using System.Collections.Generic;

using UnityEngine;

[NodeCopyright("Copyright 2013 by Example Studio")]
[NodeToolTip("Checks to see if Game Object(s) are not present in a Game Object List.")]
[NodePath("Actions/Dynamic Lane Object")]
[FriendlyName("Is Not In List (GameObject)", "Checks to see if Game Object(s) are not present in a Game Object List.")]
public class uScriptAct_IsNotInListGameObject : uScriptLogic
{
    private bool inList;

    [FriendlyName("Not In List")]
    public bool NotInList
    {
        get
        {
            return !inList;
        }
    }

    [FriendlyName("In List")]
    public bool InList
    {
        get
        {
            return inList;
        }
    }

    [FriendlyName("Test If In List")]
    public void TestIfInList([FriendlyName("Target", "The target Game Object(s) to check for membership in the GameObject list.")] GameObject[] targets,
                             [FriendlyName("Game Object List", "The Game Object List to check.")] ref GameObject[] objectList,
                             [FriendlyName("Found Index", "The index in the GameObject List that Target is at (-1 if not found or multiple Targets are specified).")] out GameObject[] objectsNotInList)
    {
        inList = false;

        if (targets == null)
        {
            objectsNotInList = new GameObject[0];
            return;
        }

        if (objectList != null)
        {
            List<GameObject> outList = new List<GameObject>(targets);
            
            for (int index = 0; index < objectList.Length; index++)
            {
                if (outList.Contains(objectList[index]))
                {
                    // Remove deletes only the first matching entry, so a target given twice loses
                    // one copy for each time it appears in the list.
                    outList.Remove(objectList[index]);
                }
            }

            objectsNotInList = outList.ToArray();

            // Equal lengths mean nothing was removed; e.g. 3 targets with 1 found leaves 2, so In
            // List is true.
            inList = (targets.Length == objectsNotInList.Length) ? false : true;

            return;
        }

        objectsNotInList = new GameObject[0];
    }
}
