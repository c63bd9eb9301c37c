// Stand-in for Unity's sound devices: AudioClip, AudioSource and AudioListener keep the values set
// on them and play nothing. A source counts as playing from Play until Stop or Pause.
namespace UnityEngine
{
    public class AudioClip : Object
    {
        /// <summary>The clip's length in seconds; a blank clip has none.</summary>
        public float length { get { return 0f; } }
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float volume = 1f;
        public bool loop;
        public bool playOnAwake = true;
        public float time;
        private bool mPlaying;

        public bool isPlaying { get { return mPlaying && isActiveAndEnabled; } }

        public void Play()
        {
            mPlaying = true;
        }

        public void Pause()
        {
            mPlaying = false;
        }

        public void Stop()
        {
            mPlaying = false;
            time = 0f;
        }

        /// <summary>A one-shot neither replaces the clip nor changes isPlaying.</summary>
        public void PlayOneShot(AudioClip clip, float volumeScale)
        {
        }
    }

    public class AudioListener : Behaviour
    {
    }
}
