/*
 * Each Click shows the "SocialButton" tween when the attached Toggle is on and hides it when the
 * Toggle is off.
 */
using UnityEngine;
using TypeSafe.Unity4;
using DG.Tweening;
using UnityEngine.UI;

public class openOrclose : MonoBehaviour
{

	public void Click(){
		if(GetComponent<Toggle>().isOn){
			UITween.ShowTween ("SocialButton");
		}else{
			UITween.HideTween ("SocialButton");
		}
	}

}
