/*
 * Action node that casts one ray between two world-space points and reports the first collider
 * hit, with its distance, point and normal. In measures the segment, optionally inverts the layer
 * mask, runs one Physics.Raycast, and copies either the hit data or the defaults to the outputs.
 * The flags behind Obstructed and NotObstructed record whether anything was hit.
 */
using UnityEngine;
using UnityEngine.Serialization;

[FriendlyNameAttribute("Raycast (Vector3)", "Performs a ray trace from the starting point to the end point provided as Vector3s, determines if anything was hit along the way, and fires the associated output link.")]
[NodeToolTip("Performs a ray trace from the starting point to the end point provided as Vector3s. Returns any hit data.")]
[NodeCopyright("Copyright 2015 by Example Games Inc")]
[NodePath("Actions/Physics")]
public class uScriptAct_RaycastVector3 : uScriptLogic
{
    bool        m_NotObstructed = false;
    bool        m_Obstructed = false;

    /// <summary>
    /// Hold the points from the most recent In call. Nothing else reads them.
    /// </summary>
    Vector3     m_StartVector = Vector3.zero;
    Vector3     m_EndVector = Vector3.zero;

    public uScriptAct_RaycastVector3()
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
        Vector3 Start,
        [FriendlyNameAttribute( "End", "The end point of the ray cast." )]
        Vector3 End,
        [SocketState( false, false )][FriendlyNameAttribute( "Layer Mask", "A Layer mask that is used to selectively ignore colliders when casting a ray." )]
        LayerMask layerMask,
        [DefaultValue(true)][SocketState( false, false )][FriendlyNameAttribute( "Include Masked Layers", "If true, the ray will test against the masked layers, otherwise it will test against all layers excluding the masked layers." )]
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
        // These defaults are what the outputs carry when nothing is hit: no object, distance 0,
        // location at the origin and an upward normal.
        Vector3 hitNormal = Vector3.up;

        GameObject  hitObject = null;

        m_StartVector = Start;
        m_EndVector = End;

        Vector3 direction = ( m_EndVector - m_StartVector ).normalized;
        // Start (0,0,0) and End (3,4,0) give direction (0.6,0.8,0) and distance 5. When Start
        // equals End, the distance is 0 and the direction is the zero vector.
        float distance = Vector3.Distance( m_StartVector, m_EndVector );

        if ( !include )
        {
            // With include false the mask is bitwise-inverted, so the ray ignores the listed
            // layers and tests all others.
            layerMask = ~layerMask;
        }

        RaycastHit hit;
        // Raycast returns only the nearest hit within distance, so colliders further along the
        // segment are not reported.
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
        
        m_Obstructed = didHit;
        // After a call, NotObstructed is always the opposite of Obstructed.
        m_NotObstructed = !m_Obstructed;
    }
}
