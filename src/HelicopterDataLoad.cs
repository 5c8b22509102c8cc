/*
 * Applies the saved car record for id to this vehicle. The record's speed becomes the Helicopter's
 * maxSpeed, and its current paint texture is loaded into bodyMat. Both methods are registered with
 * the notification center by name, so they can run again later; the second one previews the
 * temporary paint instead of the current one.
 */
using UnityEngine;

public class HelicopterDataLoad : MonoBehaviour {
	public string id;
	public Material bodyMat;
	public bool isReadData = true;
	public bool canFresh = true;
	// Use this for initialization
	void Start () {
		if (isReadData) {
			FreashPartyBusSurface ();
		} 
		NotificationCenter.DefaultCenter.AddObserver (this,  "FreashPartyBusSurface");
		NotificationCenter.DefaultCenter.AddObserver (this,  "FreashPartyBusSurface_Temp_Color");
	}

	void FreashPartyBusSurface(){
		// With canFresh off, the vehicle keeps its present look and speed.
		if (!canFresh) {
			return;
		}
		GameDataEditor.GDECarData car;

		Main.Sington ().GetGameDate ().TryGetCustom (id, out car);
		if (GetComponent<Helicopter> ()) {
			GetComponent<Helicopter> ().maxSpeed = car.speed;
		}
		// Textures are loaded from Resources under CarTex/ followed by the paint's resource name.
		Texture bodyTex = Resources.Load ("CarTex/" + car.nowpaint.resouce) as Texture;
        bodyMat.SetTexture("_MainTex", bodyTex);
	}

	public void FreashPartyBusSurface_Temp_Color(){
		GameDataEditor.GDECarData car;
		Main.Sington ().GetGameDate ().TryGetCustom (id, out car);
		if (car != null) {
			print ("************" + car.temppaint.resouce + " " + car.nowpaint.resouce);
			Texture bodyTex = Resources.Load ("CarTex/" + car.temppaint.resouce) as Texture;
            bodyMat.SetTexture("_MainTex", bodyTex);
		}
	}
}
