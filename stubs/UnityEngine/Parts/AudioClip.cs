// Stand-in for Unity's AudioClip: a named sound; holds no samples.
namespace UnityEngine
{
    public class AudioClip : Object { }
}
