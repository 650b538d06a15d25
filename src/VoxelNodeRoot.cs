using UnityEngine;

/// <summary>
/// Makes its node the root of a block net. It is enabled only while the node is the root, and
/// then walks the net from it every frame, before the nodes' LateUpdate checks who was reached.
/// </summary>
public class VoxelNodeRoot : MonoBehaviour
{
    VoxelNode root;
    bool walked;

    void Awake()
    {
        // A block only becomes a root through SetRoot.
        enabled = false;
    }

    public void SetRoot(VoxelNode node)
    {
        root = node;
        enabled = (root != null);
        walked = false;
    }

    void Update()
    {
        if(root != null)
        {
            if(!walked)
            {
                // Hands every node the root and its distance to it, once, on the first frame after
                // SetRoot, when the blocks set up with it have found their neighbours. Done each
                // frame, this walk would stop the connection walk at the nodes it marks.
                walked = true;
                root.SetRoot(root);
            }

            root.ConnectedRootUpdate();
        }
    }
}
