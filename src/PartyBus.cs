/*
 * Keeps a vehicle's body texture, four wheels and handling in step with the stored record for the
 * car named by CarName. Awake applies the saved look once, then registers with NotificationCenter
 * under three names matching its refresh methods, so other code can trigger a full refresh or a
 * preview of the temporary wheel or paint. Wheel data is handed to PartyBusWheelChanger
 * components, which swap the models.
 */
using UnityEngine;
using GameDataEditor;

public class PartyBus : MonoBehaviour
{
    public Material body;
    public Material wheel;
    public string CarName = "car1";
    public bool canFresh = true;

    private void Awake()
    {
        // Applied here before observing so the bus shows its saved look even if no message is ever
        // posted.
        FreashPartyBusSurface();
        NotificationCenter.DefaultCenter.AddObserver(this, "FreashPartyBusSurface");
        NotificationCenter.DefaultCenter.AddObserver(this, "FreashPartyBusSurface_Temp_Wheel");
        NotificationCenter.DefaultCenter.AddObserver(this, "FreashPartyBusSurface_Temp_Paint");
    }

    public void FreashPartyBusSurface()
    {
        // canFresh only gates this full refresh; the two temporary preview methods still run.
        if (!canFresh)
        {
            return;
        }
        GDECarData carData;
        // A missing record leaves carData null, and the refresh is skipped, keeping the current
        // look.
        Main.Sington().GetGameDate().TryGetCustom(CarName, out carData);
        if (carData != null)
        {
            var bodyTexture = (Texture)Resources.Load("CarTex/" + carData.nowpaint.resouce);
            body.SetTexture("_MainTex", bodyTexture);
            wheeldata = carData.nowwheel;
            // Expects at least four wheel changers; fewer throws IndexOutOfRangeException.
            for (int i = 0; i < 4; i++)
            {
                partybuswheelchanger[i].UpdateWheel(wheeldata);
            }

            if (GetComponent<RCCCarControllerV2>() != null)
            {
                // Stats grow linearly with level, e.g. handl 30, handlAdd 2 and nowLevel 3 give
                // steerAngle 36.
                GetComponent<RCCCarControllerV2>().steerAngle = carData.handl + carData.nowLevel * carData.handlAdd;
                GetComponent<RCCCarControllerV2>().maxspeed = carData.speed + carData.nowLevel * carData.speedAdd;
            }
        }
    }

    /// <summary>
    /// Last wheel data pushed to the changers, whether saved or temporary.
    /// </summary>
    public GDEItemData wheeldata;

    public PartyBusWheelChanger[] partybuswheelchanger;
    public void FreashPartyBusSurface_Temp_Wheel()
    {
        GDECarData carData;
        Main.Sington().GetGameDate().TryGetCustom(CarName, out carData);
        if (carData != null)
        {
            wheeldata = carData.tempwheel;
            for (int i = 0; i < 4; i++)
            {
                partybuswheelchanger[i].UpdateWheel(wheeldata);
            }
        }
    }

    public void FreashPartyBusSurface_Temp_Paint()
    {
        GDECarData carData;
        Main.Sington().GetGameDate().TryGetCustom(CarName, out carData);
        if (carData != null)
        {
            var bodyTexture = (Texture)Resources.Load("CarTex/" + carData.temppaint.resouce);
            body.SetTexture("_MainTex", bodyTexture);
            print(carData.temppaint.resouce);
        }
    }
}
