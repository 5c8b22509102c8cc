/*
 * Serializable record of the arguments to WidgetManager.Instance.Push, so a push can be configured
 * ahead of time and replayed later. Push forwards every stored flag, in order, and returns the
 * resulting Widget.
 */
using System;
using UnityEngine;
namespace milaTor.Widget
{
	[Serializable]
	public class WidgetPushData
	{
		public WidgetName id;
		public bool isPlayHideTween = true;
		public bool lastActive;
		public bool lastInteractive;
		public bool firstChild;
		public WidgetPushData widgetData;
        public bool isPlayShowTween = true;
        /// <summary>
        /// Defaults are a DailyPanel push with both tweens on and lastActive, lastInteractive and
        /// firstChild off.
        /// </summary>
        public WidgetPushData(WidgetName id = WidgetName.DailyPanel, bool isPlayHideTween = true, bool lastActive = false, bool lastInteractive = false, bool firstChild = false, bool isPlayShowTween = true)
		{
			this.id = id;
			this.isPlayHideTween = isPlayHideTween;
			this.lastActive = lastActive;
			this.lastInteractive = lastInteractive;
			this.firstChild = firstChild;
            this.isPlayShowTween = isPlayShowTween;
        }

		public Widget Push()
		{
			return WidgetManager.Instance.Push(id, isPlayHideTween, lastActive, lastInteractive, firstChild, isPlayShowTween);
		}

		public string ToString()
		{
			return string.Format("{0}, {1}, {2}, {3}", id, isPlayHideTween, lastActive, lastInteractive, firstChild);
		}
	}
}
