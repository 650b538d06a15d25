/*
 * Action node that casts one ray between two GameObjects' positions and reports the first collider
 * hit, with its distance, point and normal. In reads positions from the Start and End transforms,
 * optionally inverts the layer mask, and records the result in the flags behind Obstructed and
 * NotObstructed. When nothing is hit, the outputs fall back to null, 0, Vector3.zero and
 * Vector3.up.
 */
using System;
using UnityEngine;
using UnityEngine.Serialization;

[NodeCopyright("Copyright 2015 by Example Games Inc")]
[NodePath("Actions/Physics")]
[FriendlyNameAttribute("Raycast (Game Object)", "Performs a ray trace from the starting point to the end point provided as Game Objects, determines if anything was hit along the way, and fires the associated output link.")]
[NodeToolTip("Performs a ray trace from the starting point to the end point provided as Game Objects. Returns any hit data.")]
public class uScriptAct_RaycastGameObject : uScriptLogic
{
    bool        m_NotObstructed = false;
    bool        m_Obstructed = false;

    /// <summary>
    /// Copies of the last start and end positions. They are written and read only within In.
    /// </summary>
    Vector3     m_StartVector = Vector3.zero;
    Vector3     m_EndVector = Vector3.zero;

    public uScriptAct_RaycastGameObject()
    {
    }

    //------------------------------------------------------------------------------------

    /// <summary>
    /// Did the ray pass without intersecting any colliders?
    /// </summary>
    public bool NotObstructed { get { return m_NotObstructed; } }

    /// <summary>
    /// Were there any obstructions in the path of the ray?
    /// </summary>
    public bool Obstructed { get { return m_Obstructed; } }

    //------------------------------------------------------------------------------------

    /// <summary>
    /// Checks if a ray intersects any colliders in the scene. Returns some hit information if so.
    /// </summary>
    public void In(
        [FriendlyNameAttribute( "Start", "The start point of the ray cast." )]
        GameObject Start,
        [FriendlyNameAttribute( "End", "The end point of the ray cast." )]
        GameObject End,
        [SocketState( false, false )][FriendlyNameAttribute( "Layer Mask", "A Layer mask that is used to selectively ignore colliders when casting a ray." )]
        LayerMask layerMask,
        [SocketState( false, false )][DefaultValue(true)][FriendlyNameAttribute( "Include Masked Layers", "If true, the ray will test against the masked layers, otherwise it will test against all layers excluding the masked layers." )]
        bool include,
        [FriendlyNameAttribute( "Hit GameObject", "The first GameObject that was hit by the raycast (if any)." )]
        out GameObject HitObject,
        [FriendlyNameAttribute( "Hit Distance", "The distance along the ray that the hit occured (if any)." )]
        out float HitDistance,
        [FriendlyNameAttribute( "Hit Location", "The position of the hit (if any)." )]
        out Vector3 HitLocation,
        [FriendlyNameAttribute( "Hit Normal", "The surface normal of the hit (if any)." )]
        out Vector3 HitNormal )
    {
        bool    didHit = false;

        float   hitDistance = 0f;

        Vector3 hitLocation = Vector3.zero;
        Vector3 hitNormal = Vector3.up;

        GameObject  hitObject = null;

        // Start and End are dereferenced without a null check, so both must be assigned before In
        // runs.
        m_StartVector = Start.transform.position;
        m_EndVector = End.transform.position;

        Vector3 direction = ( m_EndVector - m_StartVector ).normalized;
        // Objects at (0,0,0) and (0,0,5) give direction (0,0,1) and distance 5, which limits the
        // ray to the segment between them.
        float distance = Vector3.Distance( m_StartVector, m_EndVector );

        if ( !include )
        {
            // Inverting excludes the chosen layers. For example, a mask of only layer 8 becomes
            // every layer except 8.
            layerMask = ~layerMask;
        }

        RaycastHit hit;
        if ( Physics.Raycast( m_StartVector, direction, out hit, distance, layerMask ) )
        {
            hitDistance = hit.distance;
            hitLocation = hit.point;
            hitObject = hit.collider.gameObject;
            hitNormal = hit.normal;
            didHit = true;
        }

        HitDistance = hitDistance;
        HitLocation = hitLocation;
        HitObject = hitObject;
        HitNormal = hitNormal;
        
        // Both flags are rewritten on every call, so exactly one of them is true afterwards.
        m_Obstructed = didHit;
        m_NotObstructed = !m_Obstructed;
    }
}
