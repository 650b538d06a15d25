// Stand-in for the engine's audio and particle components. Nothing is heard or drawn: an
// AudioSource plays for its clip's length and a ParticleSystem for its duration, counted in the
// stepped frames' scaled time.
namespace UnityEngine
{
    public partial class AudioClip : Object
    {
        public float length { get; set; }

        public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream)
        {
            return new AudioClip { name = name, length = frequency > 0 ? (float)lengthSamples / frequency : 0f };
        }
    }

    public partial class AudioSource : Behaviour
    {
        public AudioClip clip { get; set; }
        float time;
        public bool isPlaying { get; private set; }

        /// <summary>Starts the clip from the beginning; with no clip nothing plays.</summary>
        public void Play()
        {
            time = 0f;
            isPlaying = clip != null;
        }

        public void Stop()
        {
            isPlaying = false;
            time = 0f;
        }

        internal override void EngineUpdate()
        {
            if (!isPlaying)
            {
                return;
            }
            time += Time.deltaTime;
            if (time >= clip.length)
            {
                Stop();
            }
        }
    }

    public partial class ParticleSystem : Component
    {
        public float duration { get; set; } = 5f;
        float time;
        public bool isPlaying { get; private set; }

        /// <summary>Starts the system, and with withChildren the systems under it.</summary>
        public void Play(bool withChildren)
        {
            foreach (ParticleSystem ps in Systems(withChildren))
            {
                ps.time = 0f;
                ps.isPlaying = true;
            }
        }

        public void Stop(bool withChildren)
        {
            foreach (ParticleSystem ps in Systems(withChildren))
            {
                ps.isPlaying = false;
            }
        }

        ParticleSystem[] Systems(bool withChildren)
        {
            return withChildren ? GetComponentsInChildren<ParticleSystem>(true) : new[] { this };
        }

        internal override void EngineUpdate()
        {
            if (!isPlaying)
            {
                return;
            }
            time += Time.deltaTime;
            if (time >= duration)
            {
                isPlaying = false;
            }
        }
    }
}
