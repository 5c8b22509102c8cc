// Stand-in for Unity's Animator: keeps its speed and the state last played; animates nothing.
namespace UnityEngine
{
    public class Animator : Behaviour
    {
        public float speed = 1f;

        // Host's read-back, not Unity's API: the name of the state last passed to Play (null before any).
        public string CurrentState { get; private set; }

        public void Play(string stateName, int layer = -1, float normalizedTime = float.NegativeInfinity) => CurrentState = stateName;
    }
}
