// Stands in for the Unity engine's audio: clips know their length and sources keep the playing
// state that a real player would report, in unscaled game time. No sound is played.
namespace UnityEngine
{
    public enum AudioDataLoadState { Unloaded, Loading, Loaded, Failed }

    public sealed class AudioClip : Object
    {
        public float length { get; private set; }
        public AudioDataLoadState loadState { get; internal set; } = AudioDataLoadState.Loaded;

        public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream)
        {
            return new AudioClip { name = name, length = frequency > 0 ? (float)lengthSamples / frequency : 0f };
        }
    }

    /// <summary>Playing from Play until Stop or Pause, or until a clip that does not loop has run its length.</summary>
    public class AudioSource : Behaviour
    {
        float volumeValue = 1f;
        float startedAt;
        bool playing;

        public AudioClip clip { get; set; }
        public bool loop { get; set; }
        public float volume { get { return volumeValue; } set { volumeValue = Mathf.Clamp01(value); } }

        public void Play() { Play(0UL); }
        /// <summary>The delay counts samples at 44.1 kHz.</summary>
        public void Play(ulong delay)
        {
            playing = clip != null;
            startedAt = Time.unscaledTime + delay / 44100f;
        }
        public void Stop() { playing = false; }
        public void Pause() { playing = false; }

        public bool isPlaying
        {
            get
            {
                if (playing && !loop && Time.unscaledTime - startedAt >= clip.length) playing = false;
                return playing && isActiveAndEnabled;
            }
        }
    }

    public class AudioListener : Behaviour { }
}
