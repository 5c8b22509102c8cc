// Stand-in for Unity's GUISkin: an asset type the TypeSafe resource tables name; it holds no styles.
namespace UnityEngine
{
    public class GUISkin : ScriptableObject { }
}
