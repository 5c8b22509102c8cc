/*
 * Runs a full-screen fade held by one object that PlayBlack creates on first use and keeps across
 * scene loads. Update raises alpha from 0 to 1 and back to 0 over duration, and calls the callback
 * once at the midpoint.
 */
using UnityEngine;
using DG.Tweening;

public class BlackScreen : MonoBehaviour
{
    private static BlackScreen instance;

    public float alpha;
    private float duration;
    private float time;
    private TweenCallback callback;
    private bool isBlack;

    public static void PlayBlack(TweenCallback callback, float duration)
    {
        if (instance == null)
        {
            GameObject obj = new GameObject("BlackScreen");
            DontDestroyOnLoad(obj);
            instance = obj.AddComponent<BlackScreen>();
        }
        // A new call replaces any pending callback and restarts the fade from zero.
        instance.callback = callback;
        instance.duration = duration;
        instance.time = 0;
        instance.isBlack = false;
    }

    // Fades in over the first half and out over the second; the callback runs at full black.
    void Update()
    {
        // A duration of zero marks the fade as idle; this check also prevents dividing by zero
        // below.
        if (duration <= 0)
        {
            return;
        }
        // Unscaled time keeps the fade running while the time scale is zero.
        time += Time.unscaledDeltaTime;
        // With duration 1: at time 0.25, alpha is 1 - |0.5 - 1| = 0.5; at time 0.5 it is 1; at
        // time 1 it is 0.
        alpha = Mathf.Clamp01(1 - Mathf.Abs(2 * time / duration - 1));
        if (!isBlack && time >= duration / 2)
        {
            isBlack = true;
            alpha = 1;
            if (callback != null)
            {
                callback();
            }
        }
        if (time >= duration)
        {
            alpha = 0;
            duration = 0;
        }
    }
}
