// Stand-in for Unity's Collider, BoxCollider and SphereCollider: keep their shape and flags; nothing collides, the host sends OnTrigger…/OnCollision… messages itself.
namespace UnityEngine
{
    public class Collider : Component
    {
        public bool enabled = true;
        public bool isTrigger;
    }

    public class BoxCollider : Collider
    {
        public Vector3 center;
        public Vector3 size = Vector3.one;
    }

    public class SphereCollider : Collider
    {
        public Vector3 center;
        public float radius = 0.5f;
    }
}
