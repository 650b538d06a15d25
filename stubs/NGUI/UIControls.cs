// Stand-in for NGUI's input controls: UIInput (a text field), UISlider and UIScrollBar (positions
// kept within 0..1, a slider snapping to its steps) and UIKeyNavigation (the object that keyboard or
// controller focus moves to in each direction).
using System.Collections.Generic;
using UnityEngine;

public class UIInput : MonoBehaviour
{
    public string value { get; set; } = "";

    /// <summary>Shown while the value is empty.</summary>
    public string defaultText { get; set; } = "";
}

public class UISlider : MonoBehaviour
{
    float current;
    int steps;

    /// <summary>Kept within 0..1; with two or more steps, snapped to the nearest of them.</summary>
    public float value
    {
        get { return current; }
        set
        {
            current = Mathf.Clamp01(value);
            if (steps > 1)
            {
                current = Mathf.Round(current * (steps - 1)) / (steps - 1);
            }
        }
    }

    /// <summary>Evenly spaced stops from 0 to 1; under two means continuous. A change snaps the
    /// value at once.</summary>
    public int numberOfSteps
    {
        get { return steps; }
        set
        {
            steps = value;
            this.value = current;
        }
    }
}

public class UIScrollBar : MonoBehaviour
{
    float current;

    public float value
    {
        get { return current; }
        set { current = Mathf.Clamp01(value); }
    }
}

public class UIKeyNavigation : MonoBehaviour
{
    static readonly List<UIKeyNavigation> list = new List<UIKeyNavigation>();

    /// <summary>Set neighbours; where one is unset, the nearest other enabled UIKeyNavigation lying
    /// within 45 degrees of that direction (in x and y) is taken.</summary>
    public GameObject onLeft, onRight, onUp, onDown;

    void OnEnable()
    {
        list.Add(this);
    }

    void OnDisable()
    {
        list.Remove(this);
    }

    public GameObject GetLeft() { return Get(onLeft, Vector3.left); }

    public GameObject GetRight() { return Get(onRight, Vector3.right); }

    public GameObject GetUp() { return Get(onUp, Vector3.up); }

    public GameObject GetDown() { return Get(onDown, Vector3.down); }

    GameObject Get(GameObject set, Vector3 direction)
    {
        if (set != null)
        {
            return set;
        }
        GameObject nearest = null;
        float best = float.MaxValue;
        foreach (UIKeyNavigation other in list)
        {
            Vector3 offset = other.transform.position - transform.position;
            offset.z = 0f;
            float along = Vector3.Dot(offset, direction);
            if (other != this && along > 0f && along >= (offset - direction * along).magnitude && offset.sqrMagnitude < best)
            {
                best = offset.sqrMagnitude;
                nearest = other.gameObject;
            }
        }
        return nearest;
    }
}
