using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Keeps pools of particle effect copies so effects play without being instantiated on the spot.
/// Each prefab has a pool of inactive copies under the manager. A spawned copy is taken back when
/// it stops playing or goes inactive, and whoever spawned it is told through its callback.
/// </summary>
public class ParticleManager : SingletonMonoBehavior<ParticleManager>
{
    /// <summary>finished is true when the effect came to its end, false when it was cut short.</summary>
    public delegate void PfxFreeCallback(ParticleSystem system, bool finished);

    class SpawnedPfx
    {
        public ParticleSystem system;
        public List<ParticleSystem> pool;
        public PfxFreeCallback onFree;
    }

    Dictionary<ParticleSystem, List<ParticleSystem>> pools = new Dictionary<ParticleSystem, List<ParticleSystem>>();
    List<SpawnedPfx> spawned = new List<SpawnedPfx>();

    /// <summary>
    /// Pools up to maxInstances copies of the prefab and returns the pool's size. A pool that
    /// already has copies only grows when allowPoolGrowth is set.
    /// </summary>
    public static int CreatePfxPool(ParticleSystem prefab, int maxInstances, bool allowPoolGrowth)
    {
        if(!InstanceExists)
        {
            new GameObject("ParticleManager").AddComponent<ParticleManager>();
        }

        List<ParticleSystem> pool;
        if(!Instance.pools.TryGetValue(prefab, out pool))
        {
            pool = new List<ParticleSystem>();
            Instance.pools.Add(prefab, pool);
        }

        if(pool.Count == 0 || allowPoolGrowth)
        {
            while(pool.Count < maxInstances)
            {
                ParticleSystem copy = Instantiate(prefab);
                copy.gameObject.SetActive(false);
                copy.transform.SetParent(Instance.transform, false);
                pool.Add(copy);
            }
        }

        return pool.Count;
    }

    /// <summary>
    /// Places a free copy of the prefab at position (an offset from parent when local) and
    /// activates it. Returns false, with no instance, when the prefab has no pool or no copy is free.
    /// </summary>
    public bool SpawnPfx(ParticleSystem prefab, Vector3 position, bool local, Transform parent, PfxFreeCallback onFree, out ParticleSystem instance)
    {
        instance = null;
        List<ParticleSystem> pool;
        if(!pools.TryGetValue(prefab, out pool))
        {
            return false;
        }

        instance = pool.Find(copy => copy != null && !copy.gameObject.activeSelf);
        if(instance == null)
        {
            return false;
        }

        instance.transform.SetParent(parent, false);
        if(local)
        {
            instance.transform.localPosition = position;
        }
        else
        {
            instance.transform.position = position;
        }
        instance.gameObject.SetActive(true);

        SpawnedPfx pfx = new SpawnedPfx();
        pfx.system = instance;
        pfx.pool = pool;
        pfx.onFree = onFree;
        spawned.Add(pfx);
        return true;
    }

    void Update()
    {
        // Backwards, so a callback that spawns again only appends past the copies still to check.
        for(int i = spawned.Count - 1; i >= 0; i--)
        {
            SpawnedPfx pfx = spawned[i];
            bool active = pfx.system != null && pfx.system.gameObject.activeInHierarchy;
            if(active && pfx.system.isPlaying)
            {
                continue;
            }

            spawned.RemoveAt(i);
            if(pfx.system == null)
            {
                // Destroyed with the object it was parented to: the pool loses that copy.
                pfx.pool.Remove(pfx.system);
            }
            else
            {
                pfx.system.gameObject.SetActive(false);
                pfx.system.transform.SetParent(transform, false);
            }
            if(pfx.onFree != null)
            {
                pfx.onFree(pfx.system, active);
            }
        }
    }
}
