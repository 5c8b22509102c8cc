/*
 * Serializable, parameterless UnityEvent subclass that adds no members of its own.
 */
using System;
using UnityEngine;
using UnityEngine.Events;
namespace milaTor.Widget
{
	[Serializable]
	public class WidgetEvent : UnityEvent
	{

	}
}
