/*
 * Base for stacked panels: it carries its name id and its show and hide events, and removes itself
 * from the WidgetManager stack.
 */
using UnityEngine;
namespace milaTor.Widget
{
	public class Widget : MonoBehaviour
	{
		public WidgetName Id;
		public WidgetEvent OnShow = new WidgetEvent();
		public WidgetEvent OnHide = new WidgetEvent();

		protected virtual void Awake()
		{
		}

		public void DestroyWidget()
		{
			WidgetManager.Leave(this);
		}
	}
}
