using UnityEngine;

/// <summary>
/// Makes its node the root of a block net. It is enabled only while the node is the root, and
/// then walks the net from it every frame, before the nodes' LateUpdate checks who was reached.
/// </summary>
public class VoxelNodeRoot : MonoBehaviour
{
    VoxelNode root;

    void Awake()
    {
        // A block only becomes a root through SetRoot.
        enabled = false;
    }

    public void SetRoot(VoxelNode node)
    {
        root = node;
        enabled = (root != null);

        if(root != null)
        {
            // Hands every node the root and its distance to it, once: done each frame, this walk
            // would stop the connection walk at the nodes it marks.
            root.SetRoot(root);
        }
    }

    void Update()
    {
        if(root != null)
        {
            root.ConnectedRootUpdate();
        }
    }
}
