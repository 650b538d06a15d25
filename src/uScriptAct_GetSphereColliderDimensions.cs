/*
 * Action node that reads a SphereCollider's local center and radius and, on request, scales them
 * by the object's world scale; a missing target or collider yields a zero center and radius, and
 * Out is always true.
 */
using System;
using UnityEngine;

[NodeCopyright("Copyright 2014 by Example Studio")]
[NodeToolTip("Gets a Sphere Collider's Center and Radius dimension properties.")]
[NodePath("Actions/Physics/Colliders")]
[FriendlyName("Get Sphere Dimensions", "Gets a Sphere Collider's Center and Radius dimension properties.")]
public class uScriptAct_GetSphereColliderDimensions : uScriptLogic
{
    public bool Out
    {
        get
        {
            return true;
        }
    }

    public void In([FriendlyName("Target", "The Target Game Object that must contain a Sphere Collider component.")] GameObject colliderObject,
                   [FriendlyName("Center", "The current Center position of the Target's Sphere Collider. Position is in the local space of the Target Game Object.")] out Vector3 center,
                   [FriendlyName("Radius", "The current Radius of the Target's Sphere Collider.")] out float radius,
                   [SocketState(false, false)][FriendlyName("Scale", "The Target's Sphere Collider Center and Size be scaled based off the Target Game Object's scale.")] bool scaleValues)
    {
        center = Vector3.zero;
        radius = 0f;

        if (colliderObject == null)
        {
            return;
        }

        SphereCollider sphere = colliderObject.GetComponent<SphereCollider>();
        if (sphere == null)
        {
            return;
        }

        center = sphere.center;
        radius = sphere.radius;

        if (scaleValues)
        {
            // lossyScale is the accumulated world scale of this transform and its parents.
            Vector3 objectScale = colliderObject.transform.lossyScale;
            // Center is multiplied per axis, e.g. center (1,0,2) with scale (2,3,1) becomes
            // (2,0,2).
            center = Vector3.Scale(objectScale, center);
            // Radius is multiplied by the largest of the three signed scale components, e.g. 0.5
            // with scale (2,3,1) gives 1.5.
            radius = radius * Mathf.Max(Mathf.Max(objectScale.x, objectScale.y), objectScale.z);
        }
    }
}
