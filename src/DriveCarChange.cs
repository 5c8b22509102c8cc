using UnityEngine;

/// <summary>
/// Spawns the player's saved car or helicopter (prefabs at Resources/Car/&lt;key&gt;), makes it the
/// one driven and shows its controls.
/// </summary>
public class DriveCarChange : MonoBehaviour
{
    public enum DriveType
    {
        Car,
        Plane,
    }

    public static DriveCarChange single;

    public DriveType nowDrivetype;
    public RCCCarControllerV2 userCar;
    public Helicopter userHelicopter;
    public GameObject carUI;
    public GameObject planeUI;

    public GameObject[] patients;
    public GameObject NowPeople;
    public int NowPeopleIndex;

    void Awake()
    {
        single = this;
    }

    public GameObject CreateCar(Transform at)
    {
        GameObject car = (GameObject)Instantiate(Resources.Load("Car/" + Main.Sington().GetUserData().nowCar), at.position, at.rotation);
        userCar = car.GetComponent<RCCCarControllerV2>();
        SetDriveType(DriveType.Car, car);
        return car;
    }

    public GameObject CreatePlane()
    {
        GameObject plane = (GameObject)Instantiate(Resources.Load("Car/" + Main.Sington().GetUserData().nowPlane));
        userHelicopter = plane.GetComponent<Helicopter>();
        SetDriveType(DriveType.Plane, plane);
        return plane;
    }

    void SetDriveType(DriveType type, GameObject vehicle)
    {
        nowDrivetype = type;
        UIShowOrHide(DriveType.Car, type == DriveType.Car);
        UIShowOrHide(DriveType.Plane, type == DriveType.Plane);
        if (CarParkGameRule.single.followCamera != null)
        {
            CarParkGameRule.single.followCamera.target = vehicle.transform;
        }
    }

    public void UIShowOrHide(DriveType type, bool show)
    {
        GameObject ui = type == DriveType.Car ? carUI : planeUI;
        if (ui != null)
        {
            ui.SetActive(show);
        }
    }

    /// <summary>
    /// A copy of one patient, picked at random; its index also picks the vehicle's own patient
    /// model.
    /// </summary>
    public GameObject GetRandomPatient()
    {
        NowPeopleIndex = Random.Range(0, patients.Length);
        NowPeople = Instantiate(patients[NowPeopleIndex]);
        return NowPeople;
    }
}
