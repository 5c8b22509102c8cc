// Stand-in for Unity's Collider and BoxCollider: nothing collides, the host sends OnTrigger…/OnCollision… messages itself.
namespace UnityEngine
{
    public class Collider : Component { }

    public class BoxCollider : Collider { }
}
