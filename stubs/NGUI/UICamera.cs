// Stand-in for NGUI's UICamera: the camera that sends UI events for the layers in its
// eventReceiverMask, raycasting into the UI colliders under a screen point, and the input selection
// and control scheme shared by all of them.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class UICamera : MonoBehaviour
{
    public enum ControlScheme { Mouse, Touch, Controller }

    static readonly List<UICamera> list = new List<UICamera>();

    public static GameObject selectedObject { get; set; }
    public static ControlScheme currentScheme { get; set; }

    /// <summary>The hit of the latest Raycast.</summary>
    public static RaycastHit lastHit;

    public LayerMask eventReceiverMask = -1;

    Camera cam;

    static UICamera()
    {
        Time.Resetting += () =>
        {
            selectedObject = null;
            currentScheme = ControlScheme.Mouse;
            lastHit = default(RaycastHit);
        };
    }

    /// <summary>The Camera on this object, or null if there is none.</summary>
    public Camera cachedCamera
    {
        get
        {
            if (cam == null)
            {
                cam = GetComponent<Camera>();
            }
            return cam;
        }
    }

    void OnEnable()
    {
        list.Add(this);
    }

    void OnDisable()
    {
        list.Remove(this);
    }

    /// <summary>The first enabled UICamera whose event mask holds the layer, or null.</summary>
    public static UICamera FindCameraForLayer(int layer)
    {
        return list.FirstOrDefault(c => (c.eventReceiverMask & (1 << layer)) != 0);
    }

    /// <summary>Casts through the screen point with each UICamera, the one drawn last first, into
    /// the colliders of the layers it both renders and handles. The hit kept in lastHit is the
    /// topmost: that of the deepest widget, then the nearest.</summary>
    public static bool Raycast(Vector3 screenPos)
    {
        lastHit = default(RaycastHit);
        foreach (UICamera ui in list.Where(c => c.cachedCamera != null).OrderByDescending(c => c.cachedCamera.depth))
        {
            Ray ray = ui.cachedCamera.ScreenPointToRay(screenPos);
            RaycastHit[] hits = Physics.RaycastAll(ray.origin, ray.direction, Mathf.Infinity, ui.cachedCamera.cullingMask & ui.eventReceiverMask);
            if (hits.Length > 0)
            {
                lastHit = hits.OrderByDescending(WidgetDepth).ThenBy(h => h.distance).First();
                return true;
            }
        }
        return false;
    }

    static int WidgetDepth(RaycastHit hit)
    {
        UIWidget widget = hit.collider.GetComponent<UIWidget>();
        return widget != null ? widget.depth : int.MinValue;
    }
}
