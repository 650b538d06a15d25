// Stand-in for the "Super Spline" asset's Spline and SplineNode components, with only what the
// uScript nodes call. The spline is a Catmull-Rom curve through its nodes' world positions in list
// order (the end points doubled), rebuilt by UpdateSpline. The parameter runs 0..1 along the
// curve's length and is clamped; the orientation faces the direction of travel, up kept up.
using System.Collections.Generic;
using UnityEngine;

public class Spline : MonoBehaviour
{
    const int SamplesPerSegment = 32;

    /// <summary>The nodes in travel order; edits take effect at the next UpdateSpline.</summary>
    public List<SplineNode> splineNodesArray = new List<SplineNode>();

    Vector3[] points;
    float[] distances;

    /// <summary>The length along the curve, in world units.</summary>
    public float Length
    {
        get
        {
            Build();
            return distances.Length > 0 ? distances[distances.Length - 1] : 0f;
        }
    }

    /// <summary>Reads the nodes' positions and measures the curve through them.</summary>
    public void UpdateSpline()
    {
        points = new Vector3[splineNodesArray.Count];
        for (int i = 0; i < points.Length; i++)
        {
            points[i] = splineNodesArray[i].transform.position;
        }
        distances = new float[points.Length > 1 ? (points.Length - 1) * SamplesPerSegment + 1 : 0];
        Vector3 previous = points.Length > 0 ? points[0] : Vector3.zero;
        for (int s = 1; s < distances.Length; s++)
        {
            Vector3 point, tangent;
            Evaluate(s / (float)SamplesPerSegment, out point, out tangent);
            distances[s] = distances[s - 1] + Vector3.Distance(previous, point);
            previous = point;
        }
    }

    public Vector3 GetPositionOnSpline(float param)
    {
        Vector3 position;
        Quaternion rotation;
        GetPositionAndOrientationOnSpline(param, out position, out rotation);
        return position;
    }

    public Quaternion GetOrientationOnSpline(float param)
    {
        Vector3 position;
        Quaternion rotation;
        GetPositionAndOrientationOnSpline(param, out position, out rotation);
        return rotation;
    }

    public void GetPositionAndOrientationOnSpline(float param, out Vector3 position, out Quaternion rotation)
    {
        Build();
        rotation = Quaternion.identity;
        if (points.Length < 2)
        {
            position = points.Length == 1 ? points[0] : transform.position;
            return;
        }

        // Find the sample span holding that length along the curve, then the curve point inside it.
        float along = Mathf.Clamp01(param) * Length;
        int k = 0;
        while (k < distances.Length - 2 && distances[k + 1] < along)
        {
            k++;
        }
        float span = distances[k + 1] - distances[k];
        float u = (k + (span > 0f ? (along - distances[k]) / span : 0f)) / SamplesPerSegment;
        Vector3 tangent;
        Evaluate(u, out position, out tangent);
        rotation = Quaternion.LookRotation(tangent, Vector3.up);
    }

    void Build()
    {
        if (distances == null)
        {
            UpdateSpline();
        }
    }

    /// <summary>The curve at u (segment index plus the fraction inside it) and its derivative.</summary>
    void Evaluate(float u, out Vector3 position, out Vector3 tangent)
    {
        int i = Mathf.Min((int)u, points.Length - 2);
        float t = u - i;
        Vector3 p0 = points[Mathf.Max(i - 1, 0)];
        Vector3 p1 = points[i];
        Vector3 p2 = points[i + 1];
        Vector3 p3 = points[Mathf.Min(i + 2, points.Length - 1)];
        Vector3 b = p2 - p0;
        Vector3 c = 2f * p0 - 5f * p1 + 4f * p2 - p3;
        Vector3 d = 3f * (p1 - p2) + p3 - p0;
        position = p1 + 0.5f * (b * t + c * (t * t) + d * (t * t * t));
        tangent = 0.5f * (b + c * (2f * t) + d * (3f * t * t));
    }
}

/// <summary>A control point of a Spline: its transform's position.</summary>
public class SplineNode : MonoBehaviour
{
}
