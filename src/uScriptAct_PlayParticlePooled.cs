/*
 * Action node that plays a particle effect from a pooled ParticleManager instance at a position,
 * optionally parented, and raises Finished when the pool frees that instance after it completes.
 * In asks SpawnPfx for an instance, passing PfxInstanceFree as the callback and receiving the
 * spawned ParticleSystem in effectInstance. With Single Instance set, a still-playing, active
 * instance is handed back instead of spawning another. Stop halts and forgets the current
 * instance, while OnDisable forgets it without stopping it.
 */
using System;
using UnityEngine;
using UnityEngine.Serialization;

[NodeCopyright("Copyright 2013 by Example Games Inc")]
[NodePath("Actions/Particles")]
[FriendlyNameAttribute("Play Pooled Particle", "Plays a particle effect at a location in world space using a pooled instance.")]
[NodeToolTip("Plays a particle effect at a location in world space using a pooled instance.")]
public class uScriptAct_PlayParticlePooled : uScriptLogic
{
	/// <summary>
	/// Backs Out. It is true after In attempts a spawn, and false after Stop, after OnDisable, or
	/// after an In call that reused a playing instance.
	/// </summary>
	bool immediateOut = false;
    /// <summary>
    /// The instance from the latest spawn. PfxInstanceFree compares against it, so callbacks for
    /// older instances are ignored.
    /// </summary>
    private ParticleSystem  effectInstance;

	public uScriptAct_PlayParticlePooled ()
	{
	}
    
    public bool Out
    {
        get 
        {
            return immediateOut;
        }
    }
    
    [FriendlyNameAttribute("Finished")]
    public event uScriptEventHandler Finished;
    
    /// <param name="position">in world space unless local is set to true</param>
    public void In([FriendlyNameAttribute("Particle System", "The System Game Object prefab that must contain a Particle System component that has been pooled.")] GameObject effectObject, 
                   [FriendlyNameAttribute("Position", "The position in world space where the effect should be played. If local is true then the position will treated as an offset from the Parent transform if one is defined.")] Vector3 position,
                   [FriendlyNameAttribute("World Space", "If true then the Position will treated as a position in world space regardless of whether a Parent is defined.")] bool worldSpace, 
                   [FriendlyNameAttribute("Parent", "The transform to which the Particle System instance will be parented when it is played.")] Transform parent,
                   [SocketState(false, false)][FriendlyNameAttribute("Single Instance", "If true, this action will only spawn a single particle effect instance at a time regardless of how many times it is triggered.")] bool singleInstance,
                   [SocketState(false, false)][FriendlyNameAttribute("Particle System Instance", "The an instance of System Game Object prefab that will be played.")] out GameObject effectInstanceObject)
    {
        // When Single Instance is set, an instance that is still playing and active is returned
        // without spawning a new one. Out is cleared, so it does not fire again in that case.
        if (singleInstance && effectInstance != null)
        {
            if (effectInstance.isPlaying && effectInstance.gameObject.activeInHierarchy)
            {
                effectInstanceObject = effectInstance.gameObject;
                immediateOut = false;
                return;
            }
            else
            {
                // An instance that stopped or was deactivated is dropped, so a fresh one is
                // spawned below.
                effectInstance = null;
            }
        }
        
        effectInstanceObject = null;
        // Out is set before the checks below. A null prefab, a prefab without a ParticleSystem, or
        // a failed spawn therefore still fires Out, with a null instance.
        immediateOut = true;
        
        if (effectObject == null)
            return;

        ParticleSystem ps = effectObject.GetComponent<ParticleSystem>();
        if (ps == null)
            return;
        
        // The local flag is the inverse of worldSpace, so World Space false treats position as an
        // offset from parent.
        if (!SingletonMonoBehavior<ParticleManager>.Instance.SpawnPfx(ps, position, !worldSpace, parent, PfxInstanceFree, out effectInstance))
            return;

        // Play(true) also starts the child particle systems under the instance.
        effectInstance.Play(true);
        effectInstanceObject = effectInstance.gameObject;
    }

    public void Stop([FriendlyNameAttribute("Particle System", "The System Game Object prefab that must contain a Particle System component that has been pooled.")] GameObject effectObject, 
                   [FriendlyNameAttribute("Position", "The position in world space where the effect should be played. If local is true then the position will treated as an offset from the Parent transform if one is defined.")] Vector3 position,
                   [FriendlyNameAttribute("World Space", "If true then the Position will treated as a position in world space regardless of whether a Parent is defined.")] bool worldSpace, 
                   [FriendlyNameAttribute("Parent", "The transform to which the Particle System instance will be parented when it is played.")] Transform parent,
                   [SocketState(false, false)][FriendlyNameAttribute("Single Instance", "If true, this action will only spawn a single particle effect instance at a time regardless of how many times it is triggered.")] bool singleInstance,
                   [SocketState(false, false)][FriendlyNameAttribute("Particle System Instance", "The an instance of System Game Object prefab that will be played.")] out GameObject effectInstanceObject)
    {
        if (effectInstance != null)
        {
            effectInstance.Stop(true);
        }

		effectInstanceObject = null;
        immediateOut = false;
        effectInstance = null;
    }
    
    /// <summary>
    /// Called by the pool when an instance is freed. Finished fires only when the freed instance is
    /// the current one and finished is true, and the current reference is cleared either way. For
    /// example, an instance freed with finished false clears it without an event.
    /// </summary>
    private void PfxInstanceFree(ParticleSystem system, bool finished)
    {
        if (effectInstance == system)
        {
            if (Finished != null)
            {
                if (finished)
                {
                    Finished(this, EventArgs.Empty);
                }
            }

            effectInstance = null;
        }
    }
    
    public void OnDisable()
    {
        immediateOut = false;
        effectInstance = null;
    }

    public delegate void uScriptEventHandler(object sender, System.EventArgs args);
}
