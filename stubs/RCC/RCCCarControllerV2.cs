// Stand-in for Realistic Car Controller V2's car controller: holds the control switch, steer angle and top speed the game sets; simulates nothing.
using UnityEngine;

public class RCCCarControllerV2 : MonoBehaviour
{
    public bool canControl = true;
    public float steerAngle = 40f;
    public float maxspeed = 220f;
}
