// Stand-in for Unity's Sprite: a named image over a texture (the host makes blank ones with new Sprite()).
namespace UnityEngine
{
    public class Sprite : Object
    {
        public Texture2D texture { get; set; }
    }
}
