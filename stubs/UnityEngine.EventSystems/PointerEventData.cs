// Stand-in for Unity's BaseEventData and PointerEventData: what a pointer handler receives (made with no EventSystem).
namespace UnityEngine.EventSystems
{
    public class BaseEventData { }

    public class PointerEventData : BaseEventData
    {
        public Vector2 position;
        public Vector2 delta;
    }
}
