// Stand-in for Unity's AudioClip: a named sound of a length in seconds (0 when the host gives none); holds no samples.
namespace UnityEngine
{
    public class AudioClip : Object
    {
        public float length { get; private set; }

        public AudioClip() { }

        public AudioClip(float length)
        {
            this.length = length;
        }
    }
}
