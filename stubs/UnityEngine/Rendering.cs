// Stand-in for the engine's rendering objects. Nothing is drawn: a Camera "renders" by filling its
// target with its background colour; textures hold pixels; meshes hold vertices and triangles and
// combine for real; renderers and materials keep their settings.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum TextureFormat { RGBA32 = 4, ARGB32 = 5 }

    public partial class Texture : Object
    {
        protected Color[] pixels = new Color[0];
        int w;
        int h;

        public virtual int width { get { return w; } }
        public virtual int height { get { return h; } }

        protected void Resize(int width, int height)
        {
            w = Math.Max(0, width);
            h = Math.Max(0, height);
            pixels = new Color[w * h];
        }

        public Color GetPixel(int x, int y)
        {
            // This stub always clamps coordinates that fall outside the texture. Unity clamps or
            // repeats them, depending on the texture's wrap mode.
            x = Mathf.Clamp(x, 0, w - 1);
            y = Mathf.Clamp(y, 0, h - 1);
            return pixels[y * w + x];
        }

        internal void SetPixelRaw(int x, int y, Color c)
        {
            if (x >= 0 && y >= 0 && x < w && y < h)
            {
                pixels[y * w + x] = c;
            }
        }
    }

    /// <summary>A CPU-side texture: pixels with a bottom-left origin.</summary>
    public partial class Texture2D : Texture
    {
        public Texture2D(int width, int height) : this(width, height, TextureFormat.RGBA32, true) { }

        public Texture2D(int width, int height, TextureFormat format, bool mipChain)
        {
            Resize(width, height);
            this.format = format;
        }

        public TextureFormat format { get; private set; }

        public void SetPixel(int x, int y, Color color) { SetPixelRaw(x, y, color); }

        public bool Resize(int width, int height, TextureFormat format, bool hasMipMap)
        {
            Resize(width, height);
            this.format = format;
            return true;
        }

        /// <summary>Copies a rectangle of the active RenderTexture to (destX, destY); what falls
        /// outside either texture is clipped.</summary>
        public void ReadPixels(Rect source, int destX, int destY, bool recalculateMipMaps)
        {
            RenderTexture from = RenderTexture.active;
            if (from == null)
            {
                // With no active RenderTexture this stub logs an error and copies nothing. Unity
                // reads from the screen in that case.
                Debug.LogError("ReadPixels was called with no active RenderTexture.");
                return;
            }
            int sx = Mathf.RoundToInt(source.x), sy = Mathf.RoundToInt(source.y);
            int sw = Mathf.RoundToInt(source.width), sh = Mathf.RoundToInt(source.height);
            for (int y = 0; y < sh; y++)
            {
                for (int x = 0; x < sw; x++)
                {
                    int fx = sx + x, fy = sy + y;
                    if (fx >= 0 && fy >= 0 && fx < from.width && fy < from.height)
                    {
                        SetPixelRaw(destX + x, destY + y, from.GetPixel(fx, fy));
                    }
                }
            }
        }

        public void Apply(bool updateMipmaps) { }

        /// <summary>
        /// Empty in this stub: the format and pixels stay as they were. Unity changes the texture
        /// to a compressed format here.
        /// </summary>
        public void Compress(bool highQuality) { }
    }

    public partial class RenderTexture : Texture
    {
        static RenderTexture activeTexture;

        static RenderTexture()
        {
            Time.Resetting += () => activeTexture = null;
        }

        public RenderTexture(int width, int height, int depth)
        {
            Resize(width, height);
        }

        public static RenderTexture active
        {
            get { return activeTexture; }
            set { activeTexture = value; }
        }

        internal void Fill(Color c)
        {
            for (int i = 0; i < pixels.Length; i++)
            {
                pixels[i] = c;
            }
        }
    }

    public partial class Material : Object
    {
        public Material(Material source)
        {
            if (source != null)
            {
                color = source.color;
                mainTexture = source.mainTexture;
                name = source.name;
            }
        }

        public Material() { }

        public Color color { get; set; } = Color.white;
        public Texture mainTexture { get; set; }
    }

    public partial class Renderer : Component
    {
        Material materialInstance;

        public bool enabled { get; set; } = true;
        public Material sharedMaterial { get; set; }

        /// <summary>This renderer's own material: the shared one copied on first use.</summary>
        public Material material
        {
            get
            {
                if (materialInstance == null)
                {
                    // The copy keeps the shared material's name. Unity appends " (Instance)" to
                    // the name of the material it creates here.
                    materialInstance = new Material(sharedMaterial);
                    sharedMaterial = materialInstance;
                }
                return materialInstance;
            }
        }

        public bool isPartOfStaticBatch { get; internal set; }
    }

    public partial class MeshRenderer : Renderer { }

    public partial class Mesh : Object
    {
        /// <summary>
        /// This stub hands out its stored array, so writing into it changes the mesh. Unity returns
        /// a new copy on every read.
        /// </summary>
        public Vector3[] vertices { get; set; } = new Vector3[0];
        public Vector3[] normals { get; set; } = new Vector3[0];
        public Vector2[] uv { get; set; } = new Vector2[0];
        public int[] triangles { get; set; } = new int[0];
        public int vertexCount { get { return vertices.Length; } }

        public void Clear()
        {
            vertices = new Vector3[0];
            normals = new Vector3[0];
            uv = new Vector2[0];
            triangles = new int[0];
        }

        internal Mesh Copy()
        {
            return new Mesh
            {
                name = name,
                vertices = (Vector3[])vertices.Clone(),
                normals = (Vector3[])normals.Clone(),
                uv = (Vector2[])uv.Clone(),
                triangles = (int[])triangles.Clone(),
            };
        }

        /// <summary>Replaces this mesh with the given meshes, each moved by its matrix: vertices as
        /// points, normals as directions, triangles offset by the vertices before them.</summary>
        public void CombineMeshes(CombineInstance[] combine)
        {
            var v = new List<Vector3>();
            var n = new List<Vector3>();
            var u = new List<Vector2>();
            var t = new List<int>();
            foreach (CombineInstance ci in combine)
            {
                if (ci.mesh == null)
                {
                    continue;
                }
                int offset = v.Count;
                foreach (Vector3 p in ci.mesh.vertices)
                {
                    v.Add(ci.transform.MultiplyPoint3x4(p));
                }
                foreach (Vector3 d in ci.mesh.normals)
                {
                    n.Add(ci.transform.MultiplyVector(d).normalized);
                }
                u.AddRange(ci.mesh.uv);
                foreach (int i in ci.mesh.triangles)
                {
                    t.Add(i + offset);
                }
            }
            vertices = v.ToArray();
            normals = n.Count == v.Count ? n.ToArray() : new Vector3[0];
            uv = u.Count == v.Count ? u.ToArray() : new Vector2[0];
            triangles = t.ToArray();
        }
    }

    public partial struct CombineInstance
    {
        public Mesh mesh { get; set; }
        public Matrix4x4 transform { get; set; }
    }

    public partial class MeshFilter : Component
    {
        Mesh instance;

        public Mesh sharedMesh { get; set; }

        /// <summary>This filter's own mesh: the shared one copied on first use (an empty one if
        /// there is none).</summary>
        public Mesh mesh
        {
            get
            {
                if (instance == null || instance != sharedMesh)
                {
                    instance = sharedMesh == null ? new Mesh() : sharedMesh.Copy();
                    sharedMesh = instance;
                }
                return instance;
            }
        }
    }

    public static partial class StaticBatchingUtility
    {
        /// <summary>Marks the mesh renderers under the root as statically batched.</summary>
        public static void Combine(GameObject staticBatchRoot)
        {
            if (staticBatchRoot == null)
            {
                return;
            }
            foreach (MeshRenderer r in staticBatchRoot.GetComponentsInChildren<MeshRenderer>(true))
            {
                // This stub only sets the flag. Unity also merges the meshes into combined batch
                // meshes.
                r.isPartOfStaticBatch = true;
            }
        }
    }

    public partial class Camera : Behaviour
    {
        public RenderTexture targetTexture { get; set; }
        public Color backgroundColor { get; set; } = new Color(0.19f, 0.3f, 0.47f, 0f);
        /// <summary>
        /// This is read-only here, and fieldOfView below is too. Unity lets both be set.
        /// </summary>
        public int cullingMask { get; } = -1;
        public bool orthographic { get; set; }
        public float orthographicSize { get; set; } = 5f;
        public float fieldOfView { get; } = 60f;
        public float depth { get; set; }

        public int pixelWidth
        {
            get { return targetTexture != null ? targetTexture.width : Screen.width; }
        }

        public int pixelHeight
        {
            get { return targetTexture != null ? targetTexture.height : Screen.height; }
        }

        /// <summary>Renders now: the target (or nothing, for the screen) is filled with the
        /// background colour.</summary>
        public void Render()
        {
            if (targetTexture != null)
            {
                targetTexture.Fill(backgroundColor);
            }
        }
    }
}
