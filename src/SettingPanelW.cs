/*
 * Widget whose OnHide plays the "SettingButton" hide tween; destruction goes to the base
 * DestroyWidget.
 */
using UnityEngine;
using DG.Tweening;
using milaTor.Widget;
public class SettingPanelW : Widget
{
	public SettingPanelW()
	{
	}

	protected override void Awake()
	{
	}

	void OnDestroy()
	{
		base.DestroyWidget();
	}

	public void OnShow()
	{
	}

	public void OnHide()
	{
		UITween.HideTween("SettingButton");
	}
}
