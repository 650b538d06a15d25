using UnityEngine;

/// <summary>
/// The UI cursor that a gamepad's axes drive over a UICamera. Its GameObject's position is the
/// cursor's screen point in pixels: each frame the "Horizontal" and "Vertical" axes move it by their
/// value times axisSensitivityMovement screen widths and heights, kept on the screen, and the
/// "Mouse ScrollWheel" axis times axisSensitivityScrolling is added to the UIScrollBar under it.
/// </summary>
public class UICameraAxisInputCursor : MonoBehaviour
{
    public float axisSensitivityMovement = 0.001f;
    public float axisSensitivityScrolling = 0.001f;

    void Update()
    {
        Vector3 position = transform.position;
        position.x = Mathf.Clamp(position.x + Input.GetAxis("Horizontal") * axisSensitivityMovement * Screen.width, 0f, Screen.width);
        position.y = Mathf.Clamp(position.y + Input.GetAxis("Vertical") * axisSensitivityMovement * Screen.height, 0f, Screen.height);
        transform.position = position;

        float scroll = Input.GetAxis("Mouse ScrollWheel");
        if(scroll != 0f && UICamera.Raycast(position))
        {
            UIScrollBar scrollBar = UICamera.lastHit.collider.GetComponent<UIScrollBar>();
            if(scrollBar != null)
            {
                scrollBar.value += scroll * axisSensitivityScrolling;
            }
        }
    }
}
