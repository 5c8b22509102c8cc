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

		/// <summary>
		/// Called from each panel's OnDestroy, so a panel destroyed by a scene change leaves the stack.
		/// </summary>
		public void DestroyWidget()
		{
			WidgetManager.Leave(this);
		}
	}
}
