// Stand-in for the engine's Input: a device with no controls of its own. Each axis reads the value
// the host sets with SetAxis, and 0 for an axis nobody set; a cleared scene clears them.
using System.Collections.Generic;

namespace UnityEngine
{
    public static partial class Input
    {
        static readonly Dictionary<string, float> axes = new Dictionary<string, float>();

        static Input()
        {
            Time.Resetting += axes.Clear;
        }

        public static float GetAxis(string axisName)
        {
            float value;
            axes.TryGetValue(axisName, out value);
            return value;
        }

        /// <summary>The host's own call: the axis reads value from now on.</summary>
        public static void SetAxis(string axisName, float value)
        {
            axes[axisName] = value;
        }
    }
}
