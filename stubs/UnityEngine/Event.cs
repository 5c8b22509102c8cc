// Stand-in for Unity's IMGUI Event: the input event being handled in OnGUI (raised by the host) and its type.
namespace UnityEngine
{
    public enum EventType { MouseDrag = 3, ScrollWheel = 6 }

    public class Event
    {
        public EventType type;
        public Vector2 delta;

        public static Event current { get; internal set; }
    }
}
