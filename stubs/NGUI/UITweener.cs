// Stand-in for NGUI's tweens: UITweener, whose ends a tween can take from the property's current
// value, and TweenTransform, which tweens its object between two other objects' Transforms.
using UnityEngine;

public abstract class UITweener : MonoBehaviour
{
    /// <summary>Makes the tween start from the property's current value; a tween whose ends are
    /// not values of its own has nothing to copy.</summary>
    public virtual void SetStartToCurrentValue()
    {
    }

    /// <summary>Makes the tween end at the property's current value.</summary>
    public virtual void SetEndToCurrentValue()
    {
    }
}

public class TweenTransform : UITweener
{
    public Transform from;
    public Transform to;
}
