// Stand-in for Unity's Rigidbody: keeps the velocity code gives it; nothing is simulated, so it never moves by itself.
namespace UnityEngine
{
    public class Rigidbody : Component
    {
        public Vector3 velocity;
    }
}
