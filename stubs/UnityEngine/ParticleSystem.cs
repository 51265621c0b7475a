// Stand-in for Unity's ParticleSystem; no particles are drawn.
namespace UnityEngine
{
    public class ParticleSystem : Component
    {
        public bool isPlaying { get; private set; }

        public void Play() => isPlaying = true;

        public void Stop() => isPlaying = false;

        public void Clear()
        {
        }
    }
}
