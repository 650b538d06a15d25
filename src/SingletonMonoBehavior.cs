using UnityEngine;

/// <summary>
/// Base of the managers a scene holds once. Instance is the live one: registered when it wakes,
/// cleared when it is destroyed, and null while there is none; nothing is created on demand.
/// </summary>
public class SingletonMonoBehavior<T> : MonoBehaviour where T : SingletonMonoBehavior<T>
{
    static T instance;

    public static T Instance
    {
        get { return (instance != null) ? instance : null; }
    }

    public static bool InstanceExists
    {
        get { return Instance != null; }
    }

    protected virtual void Awake()
    {
        instance = (T)this;
    }

    protected virtual void OnDestroy()
    {
        if(instance == this)
        {
            instance = null;
        }
    }
}
