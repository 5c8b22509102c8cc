/*
 * Times the stay using carInside and nowTime, which Update and both trigger callbacks share: entry
 * zeroes the clock, exit halts it, and once succeed is set nothing here clears it.
 */
using UnityEngine;

/// <summary>
/// Parking spot: succeeds once the car's "ParkCube" has stayed inside for parkTime seconds.
/// </summary>
public class ParkCarArea : MonoBehaviour
{
    public bool succeed;
    public float parkTime = 1f;
    public float nowTime;
    bool carInside;

    void Update()
    {
        if (succeed || !carInside)
        {
            return;
        }
        // This is scaled frame time, so slow motion lengthens the real wait, and a timeScale of 0
        // stalls the count.
        nowTime += Time.deltaTime;
        if (nowTime >= parkTime)
        {
            succeed = true;
        }
    }

    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.name == "ParkCube")
        {
            carInside = true;
            nowTime = 0;
        }
    }

    void OnTriggerExit(Collider other)
    {
        if (other.gameObject.name == "ParkCube")
        {
            carInside = false;
        }
    }
}
