/*
 * Widget with empty setup hooks that only forwards destruction to the base DestroyWidget.
 */
using UnityEngine;
using DG.Tweening;
using milaTor.Widget;
public class FirstPurchaseW : Widget
{
	public FirstPurchaseW()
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
