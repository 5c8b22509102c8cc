// Stand-in for Unity UI's Selectable: the base of Button, Slider and Toggle.
namespace UnityEngine.UI
{
    public class Selectable : MonoBehaviour { }
}
