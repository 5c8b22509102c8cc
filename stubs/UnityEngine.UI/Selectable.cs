// Stand-in for Unity UI's Selectable: the base of Button, Slider and Toggle, keeping whether it is interactable.
namespace UnityEngine.UI
{
    public class Selectable : MonoBehaviour
    {
        public bool interactable = true;

        protected bool IsInteractable() => interactable && isActiveAndEnabled;
    }
}
