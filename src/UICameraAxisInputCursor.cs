using UnityEngine;

/// <summary>
/// Settings of the UI cursor that a gamepad's axes drive over a UICamera: how strongly axis input
/// moves the cursor and how strongly it scrolls. Only these two are set by the graphs.
/// </summary>
public class UICameraAxisInputCursor : MonoBehaviour
{
    public float axisSensitivityMovement = 0.001f;
    public float axisSensitivityScrolling = 0.001f;
}
