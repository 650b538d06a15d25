// Stand-in for the engine's clock and frame loop. The host (the example, the tests) plays the
// engine's part by calling Time.Step once a frame; Time.ResetScene clears the scene between runs.
using System.Collections.Generic;

namespace UnityEngine
{
    public static partial class Time
    {
        internal static readonly List<Object> pendingDestroy = new List<Object>();
        static float scale = 1f;

        public static float deltaTime { get; private set; }
        public static float unscaledDeltaTime { get; private set; }
        public static float time { get; private set; }
        public static float unscaledTime { get; private set; }
        public static float realtimeSinceStartup { get { return unscaledTime; } }
        public static int frameCount { get; private set; }
        public static float fixedDeltaTime { get { return 0.02f; } }

        public static float timeScale
        {
            get { return scale; }
            set { scale = value < 0f ? 0f : value; }
        }

        /// <summary>Runs one frame of the given real length: Start for scripts that haven't had it,
        /// then every Update, every LateUpdate, the engine's own components, and last the objects
        /// destroyed during the frame.</summary>
        public static void Step(float delta)
        {
            unscaledDeltaTime = delta;
            deltaTime = delta * scale;
            unscaledTime += delta;
            time += deltaTime;
            frameCount++;

            List<Behaviour> live = LiveBehaviours();
            foreach (Behaviour b in live)
            {
                if (!b.started && b.isActiveAndEnabled && !b.destroyed)
                {
                    b.started = true;
                    b.Message("Start");
                }
            }
            foreach (Behaviour b in live)
            {
                if (b.started && b.isActiveAndEnabled && !b.destroyed)
                {
                    b.Message("Update");
                }
            }
            foreach (Behaviour b in live)
            {
                if (b.started && b.isActiveAndEnabled && !b.destroyed)
                {
                    b.Message("LateUpdate");
                }
            }
            foreach (GameObject go in GameObject.scene.ToArray())
            {
                foreach (Component c in go.components.ToArray())
                {
                    if (go.activeInHierarchy && !c.destroyed && (!(c is Behaviour b) || b.enabled))
                    {
                        c.EngineUpdate();
                    }
                }
            }
            FlushDestroyed();
        }

        /// <summary>Steps the given number of frames of the same length.</summary>
        public static void Step(float delta, int frames)
        {
            for (int i = 0; i < frames; i++)
            {
                Step(delta);
            }
        }

        static List<Behaviour> LiveBehaviours()
        {
            var live = new List<Behaviour>();
            foreach (GameObject go in GameObject.scene.ToArray())
            {
                if (go.activeInHierarchy)
                {
                    foreach (Component c in go.components)
                    {
                        if (c is Behaviour b)
                        {
                            live.Add(b);
                        }
                    }
                }
            }
            return live;
        }

        internal static void FlushDestroyed()
        {
            while (pendingDestroy.Count > 0)
            {
                Object o = pendingDestroy[0];
                pendingDestroy.RemoveAt(0);
                Object.DestroyImmediate(o);
            }
        }

        /// <summary>Destroys every object in the scene and sets the clock back to its start.</summary>
        public static void ResetScene()
        {
            foreach (GameObject go in GameObject.scene.ToArray())
            {
                if (go.transform.parent == null)
                {
                    Object.DestroyImmediate(go);
                }
            }
            pendingDestroy.Clear();
            scale = 1f;
            deltaTime = unscaledDeltaTime = time = unscaledTime = 0f;
            frameCount = 0;
            Resetting?.Invoke();
        }

        /// <summary>Raised by ResetScene for the stand-ins that keep engine-wide state.</summary>
        internal static event System.Action Resetting;
    }
}
