// Stand-in for Unity's Collision: what an OnCollisionEnter/Stay/Exit message carries; the host builds it for the other collider.
namespace UnityEngine
{
    public class Collision
    {
        public Collision(Collider collider, Vector3 relativeVelocity = default(Vector3))
        {
            this.collider = collider;
            this.relativeVelocity = relativeVelocity;
        }

        public Collider collider { get; private set; }
        public Vector3 relativeVelocity { get; private set; }
    }
}
