// Stand-in for Unity's WheelCollider and WheelHit: the wheel touches whatever ground the host gives it; no suspension or tyre is simulated.
namespace UnityEngine
{
    public class WheelCollider : Collider
    {
        Collider ground;
        Vector3 groundPoint;

        // Host's part, not Unity's API: puts the wheel on this ground at this point; null lifts it off.
        public void SetGroundHit(Collider ground, Vector3 point = default(Vector3))
        {
            this.ground = ground;
            groundPoint = point;
        }

        public bool GetGroundHit(out WheelHit hit)
        {
            hit = default(WheelHit);
            if (!enabled || ground == null)
                return false;
            hit.collider = ground;
            hit.point = groundPoint;
            hit.normal = Vector3.up;
            return true;
        }
    }

    public struct WheelHit
    {
        public Collider collider;
        public Vector3 point;
        public Vector3 normal;
    }
}
