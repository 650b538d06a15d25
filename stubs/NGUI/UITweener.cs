// Stand-in for NGUI's tweens: UITweener, which runs a tween from start (factor 0) to end (factor 1)
// over its duration, and TweenTransform, which moves and turns its object between two other
// objects' Transforms, read live each frame.
using UnityEngine;

public abstract class UITweener : MonoBehaviour
{
    public float duration = 1f;

    /// <summary>How far the tween has run: 0 at its start, 1 at its end.</summary>
    public float tweenFactor;

    void Update()
    {
        tweenFactor = Mathf.Clamp01(tweenFactor + Time.deltaTime / duration);
        Sample(tweenFactor);
    }

    /// <summary>Puts the tweened property where it is at this factor.</summary>
    protected abstract void Sample(float factor);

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

    protected override void Sample(float factor)
    {
        if (from != null && to != null)
        {
            transform.position = Vector3.Lerp(from.position, to.position, factor);
            transform.rotation = Quaternion.Slerp(from.rotation, to.rotation, factor);
        }
    }
}
