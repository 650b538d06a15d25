/*
 * Tracks whether a voxel is still joined to a root through its neighbours, and hides mesh faces
 * shared with joined neighbours. FindAdjacentNodes builds the neighbour list and, in matching
 * order, the face shared with each neighbour. SetRoot and SetConnected spread the connected flag
 * across that graph. LateUpdate clears the flag after each frame while time runs, so a node stays
 * connected only while something sets it again each frame; a drop from connected to not raises
 * DisconnectedEvent once.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

[AddComponentMenu("Scripts/Voxels/Voxel Node")]
public class VoxelNode : MonoBehaviour
{
    public VoxelNodeRoot rootNodeComp;
    public Voxel voxelComp;

    /// <summary>
    /// Raised from LateUpdate with the straight-line distance to the root recorded when the node
    /// last got one.
    /// </summary>
    public event Action<VoxelNode, float> DisconnectedEvent;

    bool connectedCurrently;
    bool connectedPreviously;

    List<VoxelNode> adjacentNodes;
    List<VoxelMesh.Faces> adjacentNodeFaces;
    VoxelMesh.Faces activeFaces;
    /// <summary>
    /// Fixed when FindAdjacentNodes runs; the loops walk only this many entries.
    /// </summary>
    int adjacentNodeCount;
    VoxelNode rootNodeInstance;
    float distanceToRoot;

    Transform cachedTransform;

    public bool Connected
    {
        get { return connectedCurrently; }
        set
        {
            // Both flags are set, so an explicit change never raises DisconnectedEvent on the next
            // LateUpdate; false also restores every face and forgets the root.
            connectedCurrently = connectedPreviously = value;

            if(!value)
            {
                if(voxelComp != null)
                {
                    voxelComp.SetMeshFacesMask(VoxelMesh.Faces.All);
                }

                rootNodeInstance = null;
                distanceToRoot = 0f;
            }
        }
    }

    /// <summary>
    /// Root status is held by an enabled VoxelNodeRoot. Before a root is unset, SetConnected runs
    /// if this node has a root and the root component is enabled.
    /// </summary>
    public bool IsRoot
    {
        get
        {
            return (rootNodeComp != null && rootNodeComp.enabled);
        }

        set
        {
            if(rootNodeComp != null)
            {
                if( !value && rootNodeInstance != null && rootNodeComp.enabled )
                {
                    SetConnected();
                }

                rootNodeComp.SetRoot(value ? this : null);
            }
        }
    }

    public void Awake()
    {
        if(rootNodeComp == null)
        {
            rootNodeComp = GetComponent<VoxelNodeRoot>();
        }

        adjacentNodes = new List<VoxelNode>(24);
        adjacentNodeFaces = new List<VoxelMesh.Faces>(24);

        cachedTransform = transform;
    }

    public void LateUpdate()
    {
        // Skipped while timeScale is 0, so a pause neither clears connections nor reports
        // disconnects.
        if(Time.timeScale > 0f)
        {
            if(!connectedCurrently && connectedPreviously)
            {
                if(DisconnectedEvent != null)
                {
                    DisconnectedEvent(this, distanceToRoot);
                }

                if(voxelComp != null)
                {
                    voxelComp.SetMeshFacesMask(VoxelMesh.Faces.All);
                }

                rootNodeInstance = null;
                distanceToRoot = 0f;
            }

            connectedPreviously = connectedCurrently;
            connectedCurrently = false;
        }
    }

    public void FindAdjacentNodes(float adjacencyRadius)
    {
        adjacentNodes.Clear();
        adjacentNodeFaces.Clear();

        // Only colliders on this object's own layer, under the same parent, and carrying a
        // VoxelNode count as neighbours.
        int collisionLayer = 1 << gameObject.layer;

        Collider[] nearbyColliders = Physics.OverlapSphere(cachedTransform.position,
                                                            adjacencyRadius,
                                                            collisionLayer);

        VoxelNode adjNodeComp = null;
        Vector3 dir = Vector3.zero;
        Transform tempParent = cachedTransform.parent;
        VoxelMesh.Faces faceToRemove = VoxelMesh.Faces.None;
        activeFaces = VoxelMesh.Faces.All;

        for(int i = 0; i < nearbyColliders.Length; i++)
        {
            if(nearbyColliders[i].transform != transform)
            {
                if(nearbyColliders[i].transform.parent == tempParent)
                {
                    adjNodeComp = (nearbyColliders[i] != null) ? nearbyColliders[i].GetComponent<VoxelNode>() : null;

                    if(adjNodeComp != null)
                    {
                        adjacentNodes.Add(adjNodeComp);
                        faceToRemove = VoxelMesh.Faces.None;

                        if(voxelComp != null)
                        {
                            dir = adjNodeComp.cachedTransform.localPosition - cachedTransform.localPosition;

                            // A face is hidden only for a neighbour on a single axis, within
                            // 0.001. Example: a direction of (1, 0, 0) hides Right. Diagonal
                            // neighbours stay in the list with None.
                            bool xIsZero = (Mathf.Abs(dir.x) < 0.001f);
                            bool yIsZero = (Mathf.Abs(dir.y) < 0.001f);
                            bool zIsZero = (Mathf.Abs(dir.z) < 0.001f);

                            if(!xIsZero && yIsZero && zIsZero)
                            {
                                faceToRemove = (dir.x > 0f) ? VoxelMesh.Faces.Right : VoxelMesh.Faces.Left;
                            }
                            else if(!yIsZero && xIsZero && zIsZero)
                            {
                                faceToRemove = (dir.y > 0f) ? VoxelMesh.Faces.Top : VoxelMesh.Faces.Bottom;
                            }
                            else if(!zIsZero && xIsZero && yIsZero)
                            {
                                faceToRemove = (dir.z > 0f) ? VoxelMesh.Faces.Fore : VoxelMesh.Faces.Aft;
                            }

                            activeFaces &= ~(faceToRemove);
                        }

                        // Kept in the same order as adjacentNodes so index i gives the face
                        // shared with that neighbour (None when this node has no Voxel).
                        adjacentNodeFaces.Add(faceToRemove);
                    }
                }
            }
        }

        if(voxelComp != null)
        {
            voxelComp.SetMeshFacesMask(activeFaces);
        }

        adjacentNodeCount = adjacentNodes.Count;
    }

    public void SetRoot(VoxelNode root)
    {
        connectedCurrently = true;

        // Straight-line world distance, not path length; recursion stops at nodes already set to
        // this root.
        distanceToRoot = (root.cachedTransform.position - cachedTransform.position).magnitude;
        rootNodeInstance = root;
        VoxelNode currentNode = null;

        for(int i = 0; i < adjacentNodeCount; i++)
        {
            currentNode = adjacentNodes[i];

            if(currentNode != null)
            {
                if(currentNode.rootNodeInstance != root)
                {
                    currentNode.SetRoot(root);
                }
            }
        }
    }

    public void ConnectedRootUpdate()
    {
        // The flag is cleared first so that SetConnected's guard lets the flood run from here.
        connectedCurrently = false;
        SetConnected();
    }

    void SetConnected()
    {
        if(!connectedCurrently)
        {
            activeFaces = VoxelMesh.Faces.All;
            // The node is marked before it recurses so that cycles in the graph end. A face is
            // hidden only toward a neighbour that ends up connected; recursion goes only to
            // siblings under the same parent.
            connectedCurrently = true;
            Transform tempParent = cachedTransform.parent;

            VoxelNode currentNode = null;

            for(int i = 0; i < adjacentNodeCount; i++)
            {
                currentNode = adjacentNodes[i];

                if(currentNode != null)
                {
                    if(!currentNode.connectedCurrently && currentNode.cachedTransform.parent == tempParent)
                    {
                        currentNode.SetConnected();
                        activeFaces &= ~(adjacentNodeFaces[i]);
                    }
                    else if(currentNode.connectedCurrently)
                    {
                        activeFaces &= ~(adjacentNodeFaces[i]);
                    }
                }
            }

            if(voxelComp != null)
            {
                voxelComp.SetMeshFacesMask(activeFaces);
            }
        }
    }
}
