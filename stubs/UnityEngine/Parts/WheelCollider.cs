// Stand-in for Unity's WheelCollider and WheelHit: the wheel touches whatever ground the host gives it; no suspension or tyre is simulated.
namespace UnityEngine
{
    public class WheelCollider : Collider
    {
        Collider ground;

        // Host's part, not Unity's API: puts the wheel on this ground; null lifts it off.
        public void SetGroundHit(Collider ground) => this.ground = ground;

        public bool GetGroundHit(out WheelHit hit)
        {
            hit = new WheelHit { collider = ground };
            return ground != null;
        }
    }

    public struct WheelHit
    {
        public Collider collider;
    }
}
