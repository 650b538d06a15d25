using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Draws the Voxels under a root object as one combined mesh, on its own MeshFilter, in place of
/// their renderers.
/// </summary>
public class VoxelRoot : MonoBehaviour
{
    List<Renderer> combinedRenderers = new List<Renderer>();

    public void Configure(GameObject rootObject)
    {
        if(rootObject == null)
        {
            return;
        }

        // Only shown voxels are combined; a pooled block's mesh object is inactive.
        Voxel[] voxels = rootObject.GetComponentsInChildren<Voxel>();
        CombineInstance[] combine = new CombineInstance[voxels.Length];

        for(int i = 0; i < voxels.Length; i++)
        {
            combine[i].mesh = voxels[i].GetComponent<MeshFilter>().sharedMesh;
            combine[i].transform = transform.worldToLocalMatrix * voxels[i].transform.localToWorldMatrix;

            Renderer voxelRenderer = voxels[i].GetComponent<Renderer>();
            voxelRenderer.enabled = false;
            combinedRenderers.Add(voxelRenderer);
        }

        GetComponent<MeshFilter>().mesh.CombineMeshes(combine);
    }

    public void Reset(bool enableRenderers)
    {
        if(enableRenderers)
        {
            foreach(Renderer voxelRenderer in combinedRenderers)
            {
                if(voxelRenderer != null)
                {
                    voxelRenderer.enabled = true;
                }
            }
        }

        combinedRenderers.Clear();
        GetComponent<MeshFilter>().mesh.Clear();
    }
}
