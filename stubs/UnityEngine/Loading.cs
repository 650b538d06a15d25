// Stand-in for the engine's loading: WWW reads file:// URLs from disk (and fails on any other),
// finishing on the frame after it was made; SceneManager loads the scene names the host registers
// (scenes themselves are not written here), an operation that completes over two frames.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public partial class AsyncOperation
    {
        readonly int startFrame = Time.frameCount;
        readonly Action onDone;
        bool finished;

        internal AsyncOperation(Action onDone) { this.onDone = onDone; }

        public bool isDone
        {
            get
            {
                if (!finished && Time.frameCount - startFrame >= 2)
                {
                    finished = true;
                    onDone?.Invoke();
                }
                return finished;
            }
        }

        public float progress { get { return isDone ? 1f : Math.Min(Time.frameCount - startFrame, 1) * 0.5f; } }
    }

    public partial class WWW : IDisposable
    {
        readonly int startFrame = Time.frameCount;
        readonly byte[] data;

        public WWW(string url)
        {
            const string scheme = "file://";
            if (url == null || !url.StartsWith(scheme, StringComparison.OrdinalIgnoreCase))
            {
                error = "Cannot connect to destination host";
                return;
            }
            try
            {
                data = File.ReadAllBytes(url.Substring(scheme.Length));
            }
            catch (Exception e) when (e is IOException || e is UnauthorizedAccessException || e is ArgumentException)
            {
                error = "Couldn't open file " + url.Substring(scheme.Length);
            }
        }

        public string error { get; private set; }
        public bool isDone { get { return error != null || Time.frameCount > startFrame; } }

        /// <summary>Decodes the downloaded PNG into the texture, which takes the image's size; the
        /// decoding is BigGustave's.</summary>
        public void LoadImageIntoTexture(Texture2D texture)
        {
            if (!isDone || data == null)
            {
                return;
            }
            BigGustave.Png png;
            try
            {
                png = BigGustave.Png.Open(data);
            }
            catch (Exception e)
            {
                Debug.LogError("LoadImageIntoTexture: " + e.Message);
                return;
            }
            texture.Resize(png.Width, png.Height, texture.format, false);
            for (int y = 0; y < png.Height; y++)
            {
                for (int x = 0; x < png.Width; x++)
                {
                    BigGustave.Pixel p = png.GetPixel(x, y);
                    texture.SetPixel(x, png.Height - 1 - y, new Color32(p.R, p.G, p.B, p.A));
                }
            }
        }

        public void Dispose() { }
    }
}

namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode { Single = 0, Additive = 1 }

    public static partial class SceneManager
    {
        static readonly HashSet<string> registered = new HashSet<string>();
        static readonly List<string> loaded = new List<string>();

        static SceneManager()
        {
            Time.Resetting += () => { registered.Clear(); loaded.Clear(); };
        }

        /// <summary>The host's call: makes a scene name loadable, as a build's scene list does.</summary>
        public static void RegisterScene(string sceneName) { registered.Add(sceneName); }

        /// <summary>The scenes loaded so far: a Single load replaces them, an Additive one adds.</summary>
        public static IList<string> loadedSceneNames { get { return loaded.AsReadOnly(); } }

        public static AsyncOperation LoadSceneAsync(string sceneName, LoadSceneMode mode)
        {
            if (sceneName == null || !registered.Contains(sceneName))
            {
                Debug.LogError("Scene '" + sceneName + "' couldn't be loaded because it has not been added to the build settings.");
                return null;
            }
            return new AsyncOperation(() =>
            {
                if (mode == LoadSceneMode.Single)
                {
                    loaded.Clear();
                }
                loaded.Add(sceneName);
            });
        }
    }
}
