/*
 * Pulses a lens flare while the linked CarComponent's isPlayLight is on, ramping brightness up to
 * the flare's authored brightness and back down to zero in a loop, and keeps the flare at zero
 * while the flag is off.
 */
using UnityEngine;

[RequireComponent(typeof(LensFlare))]
public class AmbulanceLight : MonoBehaviour {

    LensFlare flare;
    public float speed;
    float peakBrightness;
    public CarComponent carcomponent;
    float nowBrightness;
    bool isWeak;

    void Start()
    {
        flare = GetComponent<LensFlare>();
        // The flare's authored brightness becomes the peak of each pulse, and the flare starts
        // dark.
        peakBrightness = flare.brightness;
        nowBrightness = peakBrightness;
        flare.brightness = 0;
    }

    public void StartLight()
    {
    }

    void FixedUpdate()
    {
        if (carcomponent.isPlayLight)
        {
            if (!isWeak)
            {
                // Time.deltaTime inside FixedUpdate is the fixed step, so speed is brightness per
                // second. Since nowBrightness starts at the peak, the first tick adds one step
                // above it and turns the pulse downward.
                nowBrightness += speed * Time.deltaTime;
                if (nowBrightness >= peakBrightness)
                {
                    isWeak = true;
                }
            }
            else if (isWeak)
            {
                nowBrightness -= speed * Time.deltaTime;
                if (nowBrightness <= 0)
                {
                    isWeak = false;
                }
            }
            flare.brightness = nowBrightness;
        }
        else
        {
            flare.brightness = 0;
        }
	}
}
