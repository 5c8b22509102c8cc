// Stand-in for Unity's Collision: what an OnCollisionEnter/Stay/Exit message carries; the host builds it for the other collider.
namespace UnityEngine
{
    public class Collision
    {
        public Collision() { }

        public Collision(Collider collider, Vector3 relativeVelocity = default(Vector3))
        {
            this.collider = collider;
            this.relativeVelocity = relativeVelocity;
        }

        public Collider collider { get; private set; }
        public Vector3 relativeVelocity { get; private set; }
        public GameObject gameObject => collider != null ? collider.gameObject : null;
        public Transform transform => collider != null ? collider.transform : null;
        public Rigidbody rigidbody => collider != null ? collider.GetComponentInParent<Rigidbody>() : null;
    }
}
