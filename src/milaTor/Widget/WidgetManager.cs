/*
 * Keeps a lazily made singleton that survives scene loads and owns an ordered list of panels, the
 * last being the top. Push reuses a listed panel by moving it to the top, or loads its prefab,
 * then hides the old top unless told to keep it and shows the new one. Pop and SetPopOver remove a
 * panel, destroy it after its hide tweens and re-show the panel beneath when needed.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
namespace milaTor.Widget
{
	/// <summary>
	/// The stack of open panels. Only the top one is shown, unless it was pushed with lastActive.
	/// A panel's show and hide tweens are the UITweens it carries.
	/// </summary>
	public class WidgetManager : MonoBehaviour
	{
		private static WidgetManager instance;
		public static WidgetManager Instance
		{
			get
			{
				if (instance == null)
				{
					GameObject obj = new GameObject("WidgetManager");
					DontDestroyOnLoad(obj);
					instance = obj.AddComponent<WidgetManager>();
				}
				return instance;
			}
		}

		private List<Widget> stack = new List<Widget>();

		public int nowStackSize
		{
			get { return stack.Count; }
		}

		/// <summary>
		/// lastActive keeps the old top visible under the new one; isPlayHideTween decides whether
		/// that old top slides out before it is deactivated.
		/// </summary>
		public Widget Push(WidgetName id, bool isPlayHideTween, bool lastActive = false, bool lastInteractive = false, bool firstChild = false, bool isPlayShowTween = true)
		{
			Widget widget = GetWidget(id);
			if (widget != null)
			{
				// Removed here so that the Add below moves it to the top rather than listing it
				// twice.
				stack.Remove(widget);
			}
			else
			{
				// If the prefab is missing, Resources.Load gives null and Instantiate throws.
				widget = Instantiate(Resources.Load<GameObject>(PrefabPath(id))).GetComponent<Widget>();
				widget.Id = id;
			}
			Widget last = GetTopWidget();
			if (last != null && !lastActive && last.gameObject.activeSelf)
			{
				// Hidden but kept in the list, so a later Pop can bring it back.
				Hide(last, isPlayHideTween, false);
			}
			stack.Add(widget);
			Show(widget, isPlayShowTween);
			return widget;
		}

		public void Pop(bool isPlayHideTween)
		{
			// Popping an empty stack does nothing.
			if (stack.Count > 0)
			{
				Close(GetTopWidget(), isPlayHideTween);
			}
		}

		/// <summary>
		/// For a panel that closed itself: it leaves the stack as if popped.
		/// </summary>
		public void SetPopOver(WidgetName id)
		{
			Widget widget = GetWidget(id);
			if (widget != null)
			{
				Close(widget, false);
			}
		}

		public Widget GetTopWidget()
		{
			return stack.Count > 0 ? stack[stack.Count - 1] : null;
		}

		public Widget GetWidget(WidgetName id)
		{
			// Push reuses a listed panel of the same id rather than adding another.
			return stack.Find(w => w.Id == id);
		}

		public static void Leave(Widget widget)
		{
			// Uses the field, not Instance, so a widget destroyed before any manager exists does
			// not create one.
			if (instance != null)
			{
				instance.stack.Remove(widget);
			}
		}

		void Close(Widget widget, bool isPlayHideTween)
		{
			// Checked before removal, so closing a panel below the top leaves the visible top
			// untouched.
			bool wasTop = widget == GetTopWidget();
			stack.Remove(widget);
			Hide(widget, isPlayHideTween, true);
			Widget below = GetTopWidget();
			// Only an inactive panel beneath is re-shown; one kept active through lastActive stays
			// as it is.
			if (wasTop && below != null && !below.gameObject.activeSelf)
			{
				Show(below, true);
			}
		}

		void Show(Widget widget, bool isPlayShowTween)
		{
			widget.gameObject.SetActive(true);
			foreach (UITween tween in widget.GetComponentsInChildren<UITween>())
			{
				if (isPlayShowTween)
				{
					// Each same-named tween first jumps to hidden and then starts sliding in, so
					// every opening animates.
					UITween.SetTweenTarget(tween.tweenName);
					UITween.ShowTween(tween.tweenName);
				}
				else
				{
					UITween.SetTweenShow(tween.tweenName);
				}
			}
			widget.OnShow.Invoke();
		}

		void Hide(Widget widget, bool isPlayHideTween, bool destroy)
		{
			// Fires before any tween starts, whether the panel is kept or destroyed.
			widget.OnHide.Invoke();
			float time = 0;
			if (isPlayHideTween)
			{
				foreach (UITween tween in widget.GetComponentsInChildren<UITween>())
				{
					UITween.HideTween(tween.tweenName);
					// The wait is the longest tween duration: 0.3 and 0.5 give 0.5, and with no
					// tweens or no hide tween it is 0.
					time = Mathf.Max(time, tween.duration);
				}
			}
			if (destroy)
				Destroy(widget.gameObject, time);
			else if (time > 0)
				StartCoroutine(DeactivateLater(widget, time));
			else
				widget.gameObject.SetActive(false);
		}

		IEnumerator DeactivateLater(Widget widget, float time)
		{
			yield return new WaitForSeconds(time);
			// Skipped if the panel was destroyed meanwhile or has been pushed back to the top, so
			// a panel shown again is not hidden.
			if (widget != null && widget != GetTopWidget())
				widget.gameObject.SetActive(false);
		}

		static string PrefabPath(WidgetName id)
		{
			switch (id)
			{
				// Three names map to paths of their own; any other name loads UIPrefabs/ plus the
				// enum name, so SettingPanel loads UIPrefabs/SettingPanel.
				case WidgetName.ShopPanle:
					return SRResources.UIPrefabs.ShopPanel.Path;
				case WidgetName.FirstPurchasePanel:
					return SRResources.UIPrefabs.FirstPuechasePanel.Path;
				case WidgetName.OutletsPanel:
					return SRResources.UIPrefabs.OutletsPurchasePanel.Path;
				default:
					return "UIPrefabs/" + id;
			}
		}
	}
}
