// Stand-in for NGUI's input controls: UIInput (a text field), UISlider and UIScrollBar (positions
// kept within 0..1, a slider snapping to its steps) and UIKeyNavigation (the object that keyboard or
// controller focus moves to in each direction).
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
    /// <summary>The neighbours in each direction; an unset one means none.</summary>
    public GameObject onLeft, onRight, onUp, onDown;

    public GameObject GetLeft() { return onLeft; }

    public GameObject GetRight() { return onRight; }

    public GameObject GetUp() { return onUp; }

    public GameObject GetDown() { return onDown; }
}
