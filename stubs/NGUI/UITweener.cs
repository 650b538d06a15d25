// Stand-in for NGUI's tweens: UITweener, whose ends a tween can take from the property's current
// value, TweenPosition, which tweens its object's local position, and TweenTransform, which tweens
// its object between two other objects' Transforms.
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

public class TweenPosition : UITweener
{
    public Vector3 from;
    public Vector3 to;

    public override void SetStartToCurrentValue()
    {
        from = transform.localPosition;
    }

    public override void SetEndToCurrentValue()
    {
        to = transform.localPosition;
    }
}

public class TweenTransform : UITweener
{
    public Transform from;
    public Transform to;
}
