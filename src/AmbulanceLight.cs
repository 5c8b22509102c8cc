using UnityEngine;

[RequireComponent(typeof(LensFlare))]
public class AmbulanceLight : MonoBehaviour {

    LensFlare light;
    public float speed;
    float Brightness;
    public CarComponent carcomponent;
    float nowBrightness;
    bool isWeak;

    void Start()
    {
        light = GetComponent<LensFlare>();
        // Inspector brightness becomes the pulse peak; the flare starts dark.
        Brightness = light.brightness;
        nowBrightness = Brightness;
        light.brightness = 0;
    }

    public void StartLight()
    {
    }

    void FixedUpdate()
    {
        // Ramps 0 to peak and back at speed per second; peak 2, speed 4 gives one full pulse per
        // second.
        if (carcomponent.isPlayLight)
        {
            if (!isWeak)
            {
                nowBrightness += speed * Time.deltaTime;
                if (nowBrightness >= Brightness)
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
            light.brightness = nowBrightness;
        }
        else
        {
            // Snaps dark but keeps nowBrightness, so the pulse resumes where it stopped.
            light.brightness = 0;
        }
	}
}
