// Stand-in for Unity's LensFlare: keeps its brightness; draws nothing.
namespace UnityEngine
{
    public class LensFlare : Behaviour
    {
        public float brightness = 1f;
    }
}
