// Stand-in for Unity's Sprite: a named image (the host makes blank ones with new Sprite()).
namespace UnityEngine
{
    public class Sprite : Object { }
}
