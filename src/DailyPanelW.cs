/*
 * Widget with empty setup hooks that only hands teardown to the base DestroyWidget when destroyed.
 */
using UnityEngine;
using DG.Tweening;
using GameDataEditor;
using milaTor.Widget;

public class DailyPanelW : Widget
{
	public DailyPanelW()
	{
	}

	protected override void Awake()
	{
	}

	void Start()
	{
	}

	void OnDestroy()
	{
		base.DestroyWidget();
	}

}
