// Stand-in for Unity UI's Graphic: the base of Text and Image, keeping colour and raycastTarget; draws nothing.
namespace UnityEngine.UI
{
    public class Graphic : MonoBehaviour
    {
        public Color color = Color.white;
        public bool raycastTarget = true;
    }
}
