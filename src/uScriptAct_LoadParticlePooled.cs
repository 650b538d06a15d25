/*
 * Action node that asks ParticleManager to build a pool of instances for a ParticleSystem prefab
 * and remembers success in a flag. After one success every later In call returns at once, so a
 * changed prefab or size on the same node has no effect; a null prefab, a prefab without a
 * ParticleSystem, or a non-positive returned count leaves the flag false, so the next call tries
 * again. Out is always true.
 */
using System;
using UnityEngine;

[NodeCopyright("Copyright 2013 by Example Studio")]
[NodeToolTip("Loads and pools a particle effect instances for use with the Play Particle Pooled action.")]
[NodePath("Actions/Particles")]
[FriendlyName("Load Pooled Particle", "Loads and pools a particle effect instances for use with the Play Particle Pooled action.")]
public class uScriptAct_LoadParticlePooled : uScriptLogic
{
    /// <summary>
    /// Set only when CreatePfxPool returns a positive count, and never cleared once true.
    /// </summary>
    private bool loaded;

    public bool Out
    {
        get
        {
            return true;
        }
    }

    public void In([FriendlyName("Particle System", "The System Game Object prefab that must contain a Particle System component.")] GameObject effectObject,
                   [FriendlyName("Max Instances", "The maximum number of particle system instances that should be pooled for this effect.")] int maxInstances,
                   [FriendlyName("Allow Pool Growth", "If true then the number of particle system instances that have been pooled will potentially increase with each Load Particle Pooled call based off the max number of instances.")] bool allowPoolGrowth)
    {
        if (loaded)
        {
            return;
        }

        if (effectObject == null)
        {
            return;
        }

        ParticleSystem particleSystem = effectObject.GetComponent<ParticleSystem>();
        if (particleSystem == null)
        {
            return;
        }

        // The return value is treated as the number of pooled instances; zero or less counts as
        // failure.
        int pooledCount = ParticleManager.CreatePfxPool(particleSystem, maxInstances, allowPoolGrowth);
        if (pooledCount <= 0)
        {
            loaded = false;
        }
        else
        {
            if (pooledCount < maxInstances)
            {
                //The pool already existed. So we return the pool count (and not what we asked to create). To note we can't grow the pool unless we remove particles that can still be shown..
            }

            loaded = true;
        }
    }
}
