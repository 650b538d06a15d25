/*
 * Action node that plays or stops a ParticleSystem on a GameObject. Through DrivenUpdate it keeps
 * the node driven while the effect plays and reports one Finished pulse when the effect ends. Play
 * sets Out, and the next driven update clears it again.
 */
using System;
using UnityEngine;
using UnityEngine.Serialization;

[NodeToolTip("Plays (or stops) a particle effect.")]
[FriendlyNameAttribute("Play Particle", "Plays (or stops) a particle effect.")]
[NodePath("Actions/Particles")]
[NodeCopyright("Copyright 2015 by Example Games Inc")]
public class uScriptAct_PlayParticleSystem : uScriptLogic
{
    bool immediateOut = false;
    private bool effectPlaying = false;
    private bool effectFinished = false;
    /// <summary>
    /// Set by Play from GetComponent, so an object without a ParticleSystem leaves it null. A null
    /// effectObject keeps the previous instance.
    /// </summary>
    private ParticleSystem effectInstance;
    public uScriptAct_PlayParticleSystem ()
	{
	}
    
    public bool Out
    {
        get 
        {
            return immediateOut;
        }
    }
    
    public bool Finished
    {
        get 
        {
            return effectFinished;
        }
    }
    
    public void Play([FriendlyNameAttribute("Particle System", "The Game Object that must contain a Particle System component.")] GameObject effectObject)
    {        
        effectFinished = false;
        
        if (effectObject != null)
        {
            // grab effect from object
            effectInstance = effectObject.GetComponent<ParticleSystem>();
            if (effectInstance != null)
            {
                effectInstance.Play(true);
            }
        }
        
        immediateOut = true;
        effectPlaying = effectInstance != null && effectInstance.isPlaying == true;
    }
    
    public void Stop([FriendlyNameAttribute("Particle System", "The Game Object that must contain a Particle System component.")] GameObject effectObject)
    {
        // Stop the particle effect.
        
        if (effectInstance != null)
        {
            effectInstance.Stop(true);
        }
        
        immediateOut = false;
        effectPlaying = false;
        effectInstance = null;
    }
    
    /// <summary>
    /// Returns true while the effect plays and once more on the update where it stops, setting
    /// Finished. That update also drops the instance, so the next call resets Finished and returns
    /// false. For example, playing, playing, stopped, then one more call gives true, true, true,
    /// false.
    /// </summary>
    [Driven]
    public bool DrivenUpdate()
    {
        immediateOut = false;
        
        if (effectInstance == null)
        {
            effectPlaying = effectFinished = false;
            return false;
        }
        
        effectPlaying = effectInstance.isPlaying == true;
        
        if (!effectPlaying && !effectFinished)
        {
            effectInstance = null;
            effectFinished = true;
            return true;
        }
        
        return effectPlaying;
    }
    
    public void OnDisable()
    {
        immediateOut = false;
        effectPlaying = false;
        effectFinished = false;
        effectInstance = null;
    }
}
