// Stand-in for Unity's AudioSource: makes no sound, but a clip that does not loop stops after its length.
namespace UnityEngine
{
    public class AudioSource : Component
    {
        private bool playing;
        private float startedAt;

        public AudioClip clip { get; set; }

        public bool loop { get; set; }

        public float volume { get; set; } = 1;

        public float spatialBlend { get; set; }

        public bool isPlaying => playing && (loop || Time.time - startedAt < clip.length);

        public void Play()
        {
            playing = true;
            startedAt = Time.time;
        }

        public void Stop() => playing = false;
    }
}
