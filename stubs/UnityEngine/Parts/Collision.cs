// Stand-in for Unity's Collision: what an OnCollisionEnter message carries, the relative velocity the host gives.
namespace UnityEngine
{
    public class Collision
    {
        public Collision(Vector3 relativeVelocity)
        {
            this.relativeVelocity = relativeVelocity;
        }

        public Vector3 relativeVelocity { get; private set; }
    }
}
