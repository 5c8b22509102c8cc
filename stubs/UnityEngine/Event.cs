// Stand-in for Unity's IMGUI Event: the input event being handled in OnGUI (raised by the host) and its type.
namespace UnityEngine
{
    public enum EventType { MouseDown = 0, MouseUp = 1, MouseMove = 2, MouseDrag = 3, KeyDown = 4, KeyUp = 5, ScrollWheel = 6, Repaint = 7, Layout = 8 }

    public class Event
    {
        public EventType type;
        public Vector2 delta;

        public static Event current { get; internal set; }
    }
}
