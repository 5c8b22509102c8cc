// Stand-in for Unity's ParticleSystem: keeps whether it plays and whether it emits; makes no particles.
namespace UnityEngine
{
    public class ParticleSystem : Component
    {
        public bool isPlaying { get; private set; }
        public bool enableEmission { get; set; } = true;

        public void Play() => isPlaying = true;
    }
}
