/*
 * Sets the weather by copying one WeatherData entry into the skybox tint, the water horizon color,
 * the light's color and intensity, and the rain object's active state. Shortly after Awake, the
 * entry is chosen from the current level's weather value. The context-menu Get entries store the
 * scene's present look into slots 0 to 3, and the Set entries apply those slots.
 */
using UnityEngine;
using DG.Tweening;

[System.Serializable]
public class WeatherData{
	public Color skyColor;
	public Color waterColor;
	public Color lightColor;
	public float lightValue;
    public bool rain;
}
public class SceneChanger : MonoBehaviour {
	public Material sky;
    public GameObject rain;
    public Material water;
    public WeatherData[] weatherList;
    public Light light;

	void Awake() {
        Invoke("Init", 0.1f);
    }

    void Init()
    {
        FreashScene();
    }

    void GetWeatherData(int index = 0)
    {
        // This writes into an existing entry, so weatherList needs at least index + 1 elements;
        // the four Get and Set entries need four.
        weatherList[index].skyColor = RenderSettings.skybox.GetColor("_Tint");
        weatherList[index].waterColor = water.GetColor("_horizonColor");
        weatherList[index].lightColor = light.color;
        weatherList[index].lightValue = light.intensity;
    }

    void SetWeatherData(int index = 0)
    {
        // These calls change the materials themselves, so every object using the skybox or water
        // material sees the new colors.
        RenderSettings.skybox.SetColor("_Tint", weatherList[index].skyColor);
        water.SetColor("_horizonColor", weatherList[index].waterColor);
        light.color = weatherList[index].lightColor;
        light.intensity = weatherList[index].lightValue;
        if (weatherList[index].rain)
        {
            rain.SetActive(true);
        } else
        {
            rain.SetActive(false);
        }
    }

    [ContextMenu("GetWeather1")]
    public void GetWeather1()
    {
        GetWeatherData(0);
    }

    [ContextMenu("GetWeather2")]
    public void GetWeather2()
    {
        GetWeatherData(1);
    }
    [ContextMenu("GetWeather3")]
    public void GetWeather3()
    {
        GetWeatherData(2);
    }
    [ContextMenu("GetWeather4")]
    public void GetWeather4()
    {
        GetWeatherData(3);
    }

    [ContextMenu("SetWeather1")]
    public void SetWeather1()
    {
        SetWeatherData(0);
    }

    [ContextMenu("SetWeather2")]
    public void SetWeather2()
    {
        SetWeatherData(1);
    }
    [ContextMenu("SetWeather3")]
    public void SetWeather3()
    {
        SetWeatherData(2);
    }
    [ContextMenu("SetWeather4")]
    public void SetWeather4()
    {
        SetWeatherData(3);
    }

	public void SetNormal(){
		// Exposure presets. SetBigSnow writes to the sky field's material, while the other two
		// write to the scene's current skybox.
		RenderSettings.skybox.SetFloat ("_Exposure",1.73f);
	}
	public void SetSmallSnow(){
		RenderSettings.skybox.SetFloat ("_Exposure",1.15f);
	}
	public void SetBigSnow(){
		sky.SetFloat ("_Exposure",0.83f);
	}

	public void FreashScene()
    {
        // Weather 0 means random: Random.Range with integer bounds excludes 2, so entry 0 or 1 is
        // picked. Any other value n applies entry n - 1; for example, weather 3 applies entry 2.
        int index = Main.Sington().GetNowLevelData(Main.Sington().GetUserData().nowlevel).weather;
        if (index == 0)
        {
            SetWeatherData(Random.Range(0,2));
        } else
        {
            SetWeatherData(index - 1);
        }
    }
}
