/*
 * Switches a button between two looks by giving the background and label images either the active
 * or the inactive pair of sprites.
 */
using UnityEngine;
using UnityEngine.UI;

public class GarageButtonStateCtrl : MonoBehaviour {
	public Sprite activeBg;
	public Sprite activetext;
	public Sprite noActiveBg;
	public Sprite noActivetext;
	public Image bg;
	public Image text;
	// Use this for initialization
	void Start () {
	
	}

	public void SetActive(){
		bg.sprite = activeBg;
		text.sprite = activetext;
	}

	public void SetNoActive()
	{
		bg.sprite = noActiveBg;
		text.sprite = noActivetext;
	}
}
