/*
 * Switches a shop entry to its owned state when CheckState finds the car or map with this number
 * unlocked, reading the data through firstPurchaseControl. For a car it hides the buy button and
 * special marker and disables the button and its scale tween. It also shows a mask unless the
 * entry is an outlet panel item. A map gets only the hiding and button disabling, and a locked
 * item is left unchanged.
 */
using UnityEngine;
using GameDataEditor;
using UnityEngine.UI;

public class FirstPurchaseButtonStateCheck : MonoBehaviour {

	public FirstPurchaseControl firstPurchaseControl;
	public PurchaseType type;
	public int number;

	void Start(){
	}

	public void CheckState(){
		if(type == PurchaseType.Car){
			if(GetCarData(number).isunlcok){
				// Each named child must exist, because a missing one makes the gameObject access
				// that follows throw.
				transform.FindChild("BuyButton").gameObject.SetActive(false);
				GetComponent<Button>().enabled = false;
				transform.FindChild("Special").gameObject.SetActive(false);

				if(!gameObject.GetComponent<FirstPurchaseItem>().isOutletPanel)
					transform.FindChild("mask").gameObject.SetActive(true);

				GetComponent<ButtonScaleTween>().enabled = false;
			}
		}else if(type == PurchaseType.Map){
			if(GetMapData(number).isunlcok){
				Debug.Log("----1111");
				GetComponent<Button>().enabled = false;
				transform.FindChild("BuyButton").gameObject.SetActive(false);
				transform.FindChild("Special").gameObject.SetActive(false);
			}
		}
	}

	public GDECarData GetCarData(int number){
		return firstPurchaseControl.GetCarData(number);
	}

	public GDESceneDataData GetMapData(int number){
		return firstPurchaseControl.GetMapData(number);
	}

	public enum PurchaseType{
		Car,
		Map
	}

}
