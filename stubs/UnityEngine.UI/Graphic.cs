// Stand-in for Unity UI's Graphic: the base of Text and Image, keeping its colour; draws nothing.
namespace UnityEngine.UI
{
    public class Graphic : MonoBehaviour
    {
        public Color color = Color.white;
    }
}
