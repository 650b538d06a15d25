using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The drawn cube of a block, on its mesh object: a unit cube with a quad for each face its mask
/// leaves, tinted and textured through the object's renderer.
/// </summary>
public class Voxel : MonoBehaviour
{
    /// <summary>
    /// The art a SpriteName can name; a name with no art here shows a blank placeholder.
    /// </summary>
    public Texture2D[] sprites;

    // Outward directions in the order of the Faces bits: Right, Left, Top, Bottom, Fore, Aft.
    static readonly Vector3[] faceDirections = { Vector3.right, Vector3.left, Vector3.up, Vector3.down, Vector3.forward, Vector3.back };
    static Texture2D blankSprite;

    MeshFilter meshFilter;
    Renderer meshRenderer;
    VoxelMesh.Faces facesMask = VoxelMesh.Faces.All;

    public Color MeshColor
    {
        set { meshRenderer.material.color = value; }
    }

    public string SpriteName
    {
        set
        {
            Texture2D sprite = null;

            if(sprites != null)
            {
                foreach(Texture2D art in sprites)
                {
                    if(art != null && art.name == value)
                    {
                        sprite = art;
                    }
                }
            }

            if(sprite == null)
            {
                if(blankSprite == null)
                {
                    // A new texture's pixels are all clear.
                    blankSprite = new Texture2D(1, 1);
                }

                sprite = blankSprite;
            }

            meshRenderer.material.mainTexture = sprite;
        }
    }

    void Awake()
    {
        meshFilter = GetComponent<MeshFilter>();
        meshRenderer = GetComponent<Renderer>();
        BuildMesh();
    }

    public void SetMeshFacesMask(VoxelMesh.Faces mask)
    {
        // The connection walk sets the mask every frame, so the mesh is rebuilt only on a change.
        if(mask != facesMask)
        {
            facesMask = mask;
            BuildMesh();
        }
    }

    void BuildMesh()
    {
        List<Vector3> vertices = new List<Vector3>();
        List<Vector3> normals = new List<Vector3>();
        List<Vector2> uv = new List<Vector2>();
        List<int> triangles = new List<int>();

        for(int i = 0; i < faceDirections.Length; i++)
        {
            if((facesMask & (VoxelMesh.Faces)(1 << i)) != 0)
            {
                // Two edges across the face, with u x v along the outward direction so the quad
                // faces out.
                Vector3 n = faceDirections[i];
                Vector3 u = new Vector3(n.y, n.z, n.x);
                Vector3 v = Vector3.Cross(n, u);
                Vector3 corner = (n - u - v) * 0.5f;
                int first = vertices.Count;

                vertices.AddRange(new Vector3[] { corner, corner + u, corner + u + v, corner + v });
                normals.AddRange(new Vector3[] { n, n, n, n });
                uv.AddRange(new Vector2[] { new Vector2(0f, 0f), new Vector2(1f, 0f), new Vector2(1f, 1f), new Vector2(0f, 1f) });
                triangles.AddRange(new int[] { first, first + 1, first + 2, first, first + 2, first + 3 });
            }
        }

        Mesh mesh = meshFilter.mesh;
        mesh.Clear();
        mesh.vertices = vertices.ToArray();
        mesh.normals = normals.ToArray();
        mesh.uv = uv.ToArray();
        mesh.triangles = triangles.ToArray();
    }
}
