/*
 * Action node that finds the colliders touching a sphere on the given layers and returns their
 * GameObjects, optionally with duplicates removed and optionally disabling each collider found.
 * The query writes into a reused collider buffer, and the de-duplicated path reuses a GameObject
 * list between calls. Four branches cover the combinations of the two flags, and objectCount is
 * always the length of the returned array.
 */
using System.Collections.Generic;
using System;

using UnityEngine;
using UnityEngine.Serialization;

[NodePath("Actions/Physics")]
[FriendlyNameAttribute("Overlap Sphere", "Returns an array with all colliders touching or inside the sphere.\nNOTE: Currently this only checks against the bounding volumes of the colliders not against the actual colliders.")]
[NodeCopyright("Copyright 2014 by Example Games Inc")]
[NodeToolTip("Returns an array with all colliders touching or inside the sphere.\nNOTE: Currently this only checks against the bounding volumes of the colliders not against the actual colliders.")]
public class uScriptAct_OverlapSphere : uScriptLogic
{
    /// <summary>
    /// Reused by every In call. Because the query is non-allocating, at most OverlapListSize
    /// colliders are reported and any further overlaps are dropped.
    /// </summary>
    private Collider[] overlapList = new Collider[OverlapListSize];
    private List<GameObject> objectsFound = new List<GameObject>();
    /// <summary>
    /// Static fields are initialised before instance fields, so overlapList is created with 64
    /// slots even though this field is declared after it.
    /// </summary>
    public static readonly int OverlapListSize = 64;
    public uScriptAct_OverlapSphere ()
	{
	}
    
    public bool Out
    {
        get
        {
            return true;
        }
    }

    public void In([FriendlyNameAttribute("Position", "The position in world space of the center of the sphere used in the overlap test.")] Vector3 position, 
                   [FriendlyNameAttribute("Radius", "The radius of the sphere used in the overlap test.")] float radius, 
                   [FriendlyNameAttribute("Layers", "The Layer Mask containing layers that objects must reside on in order to be included in the overlap test.")] LayerMask layers, 
                   [SocketState(false, false)][FriendlyNameAttribute("Remove Duplicates", "Ensure that the Objects list does not contain any duplicated elements.")] bool removeDuplicates, 
                   [SocketState(false, false)][FriendlyNameAttribute("Disable Overlapping", "Disable any colliders found to be overlapping.")] bool disableOverlapping, 
                   [FriendlyNameAttribute("Objects", "The list of the Game Objects found to overlap the test sphere.")] out GameObject[] objects,
                   [SocketState(false, false)][FriendlyNameAttribute("Object Count", "The number of Game Objects found to overlap the test sphere.")] out int objectCount)
    {
        objectCount = 0;
        // collisionCount is how many leading slots of overlapList hold results for this call.
        // Slots past it can still hold colliders from an earlier call, so every loop stops at
        // collisionCount.
        int collisionCount = Physics.OverlapSphereNonAlloc(position, radius, overlapList, layers);
        if (removeDuplicates)
        {
            // Cleared first because the list persists across calls. For example, three colliders
            // where two sit on the same GameObject give two objects.
            objectsFound.Clear();
            if (!disableOverlapping)
            {
                for(int col = 0; col < collisionCount; col++)
                {
                    if (overlapList[col] != null)
                    {
                        if (!objectsFound.Contains(overlapList[col].gameObject))
                        {
                            objectsFound.Add(overlapList[col].gameObject);
                        }   
                    }
                }
            }
            else
            {
                for(int col = 0; col < collisionCount; col++)
                {
                    if (overlapList[col] != null)
                    {
                        if (!objectsFound.Contains(overlapList[col].gameObject))
                        {
                            objectsFound.Add(overlapList[col].gameObject);
                        }
                        // The collider is disabled only after its GameObject is recorded, so it is
                        // still reported in this call's result.
                        overlapList[col].enabled = false;
                    }
                }   
            }
            objects = objectsFound.ToArray();
        }
        else
        {
            // Without de-duplication the array matches collisionCount slot for slot. A GameObject
            // with several colliders appears several times, and a slot stays null if its collider
            // entry is null.
            objects = new GameObject[collisionCount];
            if (!disableOverlapping)
            {
                for(int col = 0; col < collisionCount; col++)
                {
                    if (overlapList[col] != null)
                    {
                        objects[col] = overlapList[col].gameObject;
                    }
                }   
            }    
            else
            {
                for(int col = 0; col < collisionCount; col++)
                {
                    if (overlapList[col] != null)
                    {
                        objects[col] = overlapList[col].gameObject;
                        overlapList[col].enabled = false;
                    }
                }
            }
        }
        objectCount = objects.Length;
    }
}
