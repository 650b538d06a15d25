/*
 * Action node that casts a ray from Start to End and returns each distinct GameObject whose
 * collider it hits, optionally ordered by distance from Start. Obstructed and NotObstructed read
 * the flag set by the latest In call. The objects and hitList lists are cleared and reused across
 * calls.
 */
using System.Collections.Generic;
using System;

using UnityEngine;
using UnityEngine.Serialization;

[NodePath("Actions/Physics")]
[FriendlyNameAttribute("Raycast All", "Performs a ray cast from the starting point to the end point. If any objects that were hit then the appropriate socket will be triggered and a list of hit objects will be returned.")]
[NodeCopyright("Copyright 2014 by Example Games Inc")]
[NodeToolTip("Performs a ray cast from the starting point to the end point. If any objects that were hit then the appropriate socket will be triggered and a list of hit objects will be returned.")]
public class uScriptAct_RaycastAll : uScriptLogic
{
    List<GameObject> objects = new List<GameObject>();
    List<RaycastHit> hitList = new List<RaycastHit>();
    bool obstructed = false;
    
    public uScriptAct_RaycastAll()
    {
    }
    
    public bool NotObstructed
    {
        get
        {
            return !obstructed;
        }
    }
    
    public bool Obstructed
    {
        get
        {
            return obstructed;
        }
    }
    
    public void In(
        [FriendlyNameAttribute("Start", "The start point of the ray cast.")] Vector3 start,
        [FriendlyNameAttribute("End", "The end point of the ray cast.")] Vector3 end,
        [SocketState(false, false)][FriendlyNameAttribute("Layer Mask", "A Layer mask that is used to selectively ignore colliders when casting a ray.")] LayerMask layerMask,
        [SocketState(false, false)][FriendlyNameAttribute("Sort Hit List", "If true, the list of Game Object(s) that were hit by the ray cast wlll be sorted from Start to End.")] bool sort,
        [FriendlyNameAttribute("Hit Game Object(s)", "A list of Game Object(s) that were hit by the ray cast (if any).")] out GameObject[] hitObjects,
        [SocketState(false, false)][FriendlyNameAttribute("Hit Count", "The number of Game Object(s) that were hit by the ray cast.")] out int hitCount)
    {
        objects.Clear();
        // The ray length is the Start-to-End distance. For example, Start (0,0,0) and End (0,0,10)
        // give direction (0,0,1) and distance 10, so hits beyond End are not reported.
        Vector3 direction = end - start;
        float distance = direction.magnitude;
        RaycastHit[] hits = Physics.RaycastAll(start, direction.normalized, distance, layerMask);
        // With no hits both branches are skipped, and the outputs are an empty array and a count
        // of 0.
        obstructed = hits != null && hits.Length > 0;
        if (obstructed)
        {
            if (!sort)
            {
                // When unsorted, objects keep the order in which Physics.RaycastAll returned them,
                // which is not by distance.
                for(int objectLoop = 0; objectLoop < hits.Length; objectLoop++)
                {
                    if(hits[objectLoop].collider != null)
                    {
                        if(!objects.Contains(hits[objectLoop].collider.gameObject))
                        {
                            objects.Add(hits[objectLoop].collider.gameObject);
                        }
                    }
                }
            }
            else
            {
                hitList.Clear();
                hitList.AddRange(hits);
                // Sorts ascending by hit distance, and equal distances compare as 0.
                hitList.Sort((hit1, hit2) => (hit1.distance == hit2.distance) ? 0 : ((hit1.distance < hit2.distance) ? -1 : 1));
                for (int loop = 0; loop < hitList.Count; loop++)
                {
                    if (hitList[loop].collider != null)
                    {
                        // A GameObject hit through several colliders is kept once, at its nearest
                        // hit, because the list is already sorted.
                        if (!objects.Contains(hitList[loop].collider.gameObject))
                        {
                            objects.Add(hitList[loop].collider.gameObject);
                        }
                    }
                }
            }
        }
        
        hitObjects = objects.ToArray();
        hitCount = hitObjects.Length;
    }
}
