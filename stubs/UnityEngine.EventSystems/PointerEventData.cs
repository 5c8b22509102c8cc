// Stand-in for Unity's PointerEventData: what a pointer handler receives (made with no EventSystem).
namespace UnityEngine.EventSystems
{
    public class PointerEventData
    {
        public Vector2 delta;
    }
}
