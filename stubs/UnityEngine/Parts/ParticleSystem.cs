// Stand-in for Unity's ParticleSystem: keeps whether it plays (children included) and whether it emits; makes no particles.
namespace UnityEngine
{
    public class ParticleSystem : Component
    {
        public bool isPlaying { get; private set; }
        public bool enableEmission { get; set; } = true;

        public void Play(bool withChildren = true) => SetPlaying(true, withChildren);
        public void Stop(bool withChildren = true) => SetPlaying(false, withChildren);

        void SetPlaying(bool on, bool withChildren)
        {
            isPlaying = on;
            if (withChildren)
                foreach (var child in GetComponentsInChildren<ParticleSystem>(true))
                    child.isPlaying = on;
        }
    }
}
