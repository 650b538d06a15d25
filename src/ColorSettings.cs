using UnityEngine;

/// <summary>
/// The colour of an object's renderer: its normal colour, and a flash cycle to a flash colour and
/// back, run once or looped.
/// </summary>
public class ColorSettings : MonoBehaviour
{
    public Color normalColor = Color.white;

    Color flashColor;
    /// <summary>
    /// Lengths of the steps of a cycle: transition on, on hold, transition off, off hold.
    /// </summary>
    float[] stepTimes = new float[4];
    /// <summary>
    /// The step running, or -1 while no flash runs.
    /// </summary>
    int step = -1;
    float stepTimer;
    bool looping;
    Renderer colorRenderer;

    void Awake()
    {
        colorRenderer = GetComponent<Renderer>();
    }

    public void StartColorFlash(Color flashColor, float onInterval, float offInterval, float transitionOn, float transitionOff, bool resetIfActive, bool looping)
    {
        // A running flash goes on as it is unless it is asked to start over.
        if(step >= 0 && !resetIfActive)
        {
            return;
        }

        this.flashColor = flashColor;
        this.looping = looping;
        stepTimes[0] = transitionOn;
        stepTimes[1] = onInterval;
        stepTimes[2] = transitionOff;
        stepTimes[3] = offInterval;
        step = 0;
        stepTimer = 0f;
        colorRenderer.material.color = CurrentColor();
    }

    /// <summary>
    /// Immediate goes straight back to the normal colour; otherwise the flash fades back through
    /// its transition off, from the colour shown now, and ends there.
    /// </summary>
    public void StopColorFlash(bool immediate)
    {
        if(step < 0)
        {
            return;
        }

        looping = false;
        // A stopped flash ends with its fade: no off hold follows.
        stepTimes[3] = 0f;

        if(immediate || step == 3)
        {
            step = -1;
        }
        else if(step < 2)
        {
            // Part way through the transition on, the fade back starts the same part of the way.
            stepTimer = (step == 0) ? (1f - StepProgress()) * stepTimes[2] : 0f;
            step = 2;
        }

        colorRenderer.material.color = CurrentColor();
    }

    void Update()
    {
        if(step < 0)
        {
            return;
        }

        // Unscaled, so a flash keeps running while the game is paused.
        stepTimer += Time.unscaledDeltaTime;

        // One step a frame at most, so zero or negative times pass as single frames.
        if(stepTimer >= stepTimes[step])
        {
            stepTimer -= Mathf.Max(stepTimes[step], 0f);
            step++;

            if(step == stepTimes.Length)
            {
                step = looping ? 0 : -1;
            }
        }

        colorRenderer.material.color = CurrentColor();
    }

    float StepProgress()
    {
        return (stepTimes[step] > 0f) ? Mathf.Clamp01(stepTimer / stepTimes[step]) : 1f;
    }

    Color CurrentColor()
    {
        switch(step)
        {
            case 0:
                return Color.Lerp(normalColor, flashColor, StepProgress());
            case 1:
                return flashColor;
            case 2:
                return Color.Lerp(flashColor, normalColor, StepProgress());
            default:
                return normalColor;
        }
    }
}
