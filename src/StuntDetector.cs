using UnityEngine;

/// <summary>
/// Scores the stunts the player's car drives through and runs the slow motion of the stunt
/// triggers.
/// </summary>
public class StuntDetector : MonoBehaviour
{
    public static StuntDetector single;

    public StuntInfoShow infoShow;
    public int stuntScore = 100;
    public float slowTime = 2f;

    GameObject lastTrigger;
    float lastTriggerTime;
    float slowScale;

    void Awake()
    {
        single = this;
    }

    /// <summary>
    /// The car's several colliders enter one trigger together; within keepTime that is one stunt.
    /// </summary>
    public void AddStunts(string stuntName, GameObject trigger, float keepTime)
    {
        if (trigger == lastTrigger && Time.time < lastTriggerTime + keepTime)
        {
            return;
        }
        lastTrigger = trigger;
        lastTriggerTime = Time.time;
        if (infoShow == null)
        {
            infoShow = FindObjectOfType<StuntInfoShow>();
        }
        int count = infoShow.list.Count;
        infoShow.AddNewSuntInfo(stuntName, stuntScore);
        if (infoShow.list.Count > count)
        {
            infoShow.list[0].keepTime = keepTime;
        }
    }

    public void StarSlow(float scale)
    {
        slowScale = scale;
        TimeManager.scale = scale;
        CancelInvoke("StopSlow");
        Invoke("StopSlow", slowTime * scale);
    }

    /// <summary>
    /// Normal speed comes back only if nothing else, such as a tip's pause, has changed the scale
    /// since.
    /// </summary>
    void StopSlow()
    {
        if (TimeManager.scale == slowScale)
        {
            TimeManager.scale = 1;
        }
    }
}
