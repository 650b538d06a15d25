// Stand-in for the engine's Transform: a parent hierarchy with local and world position, rotation
// and scale kept in step (world scale ignores skew, as the engine's lossyScale does).
using System.Collections.Generic;

namespace UnityEngine
{
    public partial class Transform : Component
    {
        internal readonly List<Transform> children = new List<Transform>();
        Transform parentTransform;

        internal Transform() { }

        public Vector3 localPosition { get; set; } = Vector3.zero;

        public Quaternion localRotation { get; set; } = Quaternion.identity;

        public Vector3 localScale { get; set; } = Vector3.one;

        public Transform parent
        {
            get { return parentTransform; }
            set { SetParent(value, true); }
        }

        public int childCount { get { return children.Count; } }

        public Transform GetChild(int index) { return children[index]; }

        public void SetParent(Transform newParent) { SetParent(newParent, true); }

        public void SetParent(Transform newParent, bool worldPositionStays)
        {
            if (newParent == parentTransform)
            {
                return;
            }
            for (Transform t = newParent; t != null; t = t.parentTransform)
            {
                if (t == this)
                {
                    return;
                }
            }
            Vector3 worldPos = position;
            Quaternion worldRot = rotation;
            Vector3 worldScale = lossyScale;
            bool wasActive = gameObject != null && gameObject.activeInHierarchy;
            if (parentTransform != null)
            {
                parentTransform.children.Remove(this);
            }
            parentTransform = newParent;
            if (newParent != null)
            {
                newParent.children.Add(this);
            }
            if (worldPositionStays)
            {
                position = worldPos;
                rotation = worldRot;
                Vector3 parentScale = newParent == null ? Vector3.one : newParent.lossyScale;
                localScale = new Vector3(Div(worldScale.x, parentScale.x), Div(worldScale.y, parentScale.y), Div(worldScale.z, parentScale.z));
            }
            if (gameObject != null && wasActive != gameObject.activeInHierarchy)
            {
                if (wasActive)
                {
                    foreach (Behaviour b in gameObject.GetComponentsInChildren<Behaviour>(true))
                    {
                        b.SendDisable();
                    }
                }
                else
                {
                    gameObject.WakeHierarchy();
                }
            }
        }

        static float Div(float a, float b) { return b == 0f ? 0f : a / b; }

        public Vector3 position
        {
            get { return parentTransform == null ? localPosition : parentTransform.TransformPoint(localPosition); }
            set { localPosition = parentTransform == null ? value : parentTransform.InverseTransformPoint(value); }
        }

        public Quaternion rotation
        {
            get { return parentTransform == null ? localRotation : parentTransform.rotation * localRotation; }
            set { localRotation = parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * value; }
        }

        public Vector3 lossyScale
        {
            // World scale here is the parent's lossyScale times localScale, axis by axis, whatever
            // the rotation. Unity derives lossyScale from the world rotation-and-scale matrix, so
            // the two differ once a child is rotated under a non-uniformly scaled parent. A parent
            // scaled (2, 1, 1) with a child turned 90 degrees about y gives (2, 1, 1) here but
            // about (1, 1, 2) in Unity. TransformPoint and InverseTransformPoint build on this
            // value.
            get { return parentTransform == null ? localScale : Vector3.Scale(parentTransform.lossyScale, localScale); }
        }

        public Vector3 forward { get { return rotation * Vector3.forward; } }

        public Matrix4x4 localToWorldMatrix
        {
            get
            {
                Matrix4x4 local = Matrix4x4.TRS(localPosition, localRotation, localScale);
                return parentTransform == null ? local : parentTransform.localToWorldMatrix * local;
            }
        }

        public Matrix4x4 worldToLocalMatrix { get { return localToWorldMatrix.inverse; } }

        public Vector3 TransformPoint(Vector3 point)
        {
            return position + rotation * Vector3.Scale(lossyScale, point);
        }

        public Vector3 InverseTransformPoint(Vector3 point)
        {
            Vector3 local = Quaternion.Inverse(rotation) * (point - position);
            Vector3 s = lossyScale;
            return new Vector3(Div(local.x, s.x), Div(local.y, s.y), Div(local.z, s.z));
        }
    }
}
