/*
 * Keeps a set of randomly chosen task points active. Start moves totalPoints random entries from
 * points into usingPoins and activates them. removePoint returns a point to the pool, deactivates
 * it and sets its reward's doOnce. Every changePointsNumber removals draw that many new points.
 */
using UnityEngine;
using System.Collections.Generic;

public class FreeModeRandomPoint : MonoBehaviour {
    [Header("一次出现的任务点")]
    public int totalPoints = 10;
    [Header("每过n个任务点后生成n个任务点")]
    public int changePointsNumber = 3;

    public List<GameObject> points;
    public List<GameObject> usingPoins;

    public int num = 0;

    public Transform startPoint;

	void Start () {
        startRandomPoint();
	}

    public void startRandomPoint()
    {
        for (int i = 0; i < totalPoints; i++)
        {
            // The integer Random.Range excludes its upper bound, so index is valid while points is
            // non-empty. Asking for more points than the pool holds throws.
            int index = Random.Range(0, points.Count);
            usingPoins.Add(points[index]);
            points.RemoveAt(index);

            usingPoins[usingPoins.Count - 1].SetActive(true);
        }
    }

    public void reverseRandomPoint()
    {

        for (int i = 0; i < changePointsNumber; i++)
        {
            int index = Random.Range(0, points.Count);
            usingPoins.Add(points[index]);
            points.RemoveAt(index);

            usingPoins[usingPoins.Count - 1].SetActive(true);
        }
    }

    public void removePoint(GameObject obj)
    {
        // Every changePointsNumber-th removal brings that many new points, so the shown count comes
        // back to totalPoints.
        if (++num >= changePointsNumber)
        {
            // New points are drawn before obj goes back into the pool, so the point just removed
            // cannot be redrawn in this same refill.
            reverseRandomPoint();
            num = 0;
        }
        points.Add(obj);
        usingPoins.Remove(obj);
        obj.SetActive(false);
        obj.transform.GetComponent<GuideNodeReward>().doOnce = true;
    }
}
