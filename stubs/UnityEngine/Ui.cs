// Stand-in for the parts of the engine's Camera that the UI uses: projecting a world point to
// screen pixels and a screen pixel back to a ray, for perspective and orthographic cameras.
using System;

namespace UnityEngine
{
    public partial class Camera
    {
        /// <summary>Pixels from the bottom-left of the screen (x right, y up); z is the depth of the
        /// point in front of the camera, in world units.</summary>
        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            Vector3 view = Quaternion.Inverse(transform.rotation) * (position - transform.position);
            Vector2 half = HalfView(view.z);
            return new Vector3((view.x / half.x + 1f) * 0.5f * pixelWidth,
                               (view.y / half.y + 1f) * 0.5f * pixelHeight, view.z);
        }

        /// <summary>The ray from the camera through a screen point: from the eye for a perspective
        /// camera, straight ahead from the point on the camera's plane for an orthographic one.</summary>
        public Ray ScreenPointToRay(Vector3 position)
        {
            Vector2 half = HalfView(1f);
            var across = new Vector3((position.x / pixelWidth * 2f - 1f) * half.x,
                                     (position.y / pixelHeight * 2f - 1f) * half.y, 0f);
            if (orthographic)
            {
                return new Ray(transform.position + transform.rotation * across, transform.forward);
            }
            return new Ray(transform.position, transform.rotation * (across + Vector3.forward));
        }

        /// <summary>Half the width and height of the view at the given depth.</summary>
        Vector2 HalfView(float depth)
        {
            float h = orthographic ? orthographicSize : depth * (float)Math.Tan(fieldOfView * Mathf.Deg2Rad / 2f);
            return new Vector2(h * pixelWidth / pixelHeight, h);
        }
    }
}
