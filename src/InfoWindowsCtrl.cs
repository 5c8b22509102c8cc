using UnityEngine;

/// <summary>
/// The confirm window. AddInfo opens it with a text; Yes closes it and sends yesMessage to the target (with value
/// when sendValue).
/// </summary>
public static class InfoWindowsCtrl
{
    public class Info
    {
        public GameObject target;
        public string text;
        public string yesMessage;
        public bool sendValue;
        public int value;
    }

    public static Info current;

    public static void AddInfo(GameObject target, string text, string yesMessage, bool sendNo, string noMessage,
        bool sendValue, int value, string title)
    {
        current = new Info { target = target, text = text, yesMessage = yesMessage, sendValue = sendValue, value = value };
        UITween.ShowTween("InfoWindow");
    }

    public static void Yes()
    {
        Info info = current;
        current = null;
        UITween.HideTween("InfoWindow");
        if (info == null || info.target == null)
        {
            return;
        }
        if (info.sendValue)
        {
            info.target.SendMessage(info.yesMessage, info.value, SendMessageOptions.DontRequireReceiver);
        }
        else
        {
            info.target.SendMessage(info.yesMessage, SendMessageOptions.DontRequireReceiver);
        }
    }
}
