using UnityEngine;

/// <summary>
/// The confirm window. AddInfo opens it with a text; Yes sends yesMessage to the target (with value when
/// sendValue), No sends noMessage when sendNo. Either one closes it.
/// </summary>
public static class InfoWindowsCtrl
{
    public class Info
    {
        public GameObject target;
        public string text;
        public string yesMessage;
        public bool sendNo;
        public string noMessage;
        public bool sendValue;
        public int value;
        public string title;
    }

    public static Info current;

    public static void AddInfo(GameObject target, string text, string yesMessage, bool sendNo, string noMessage,
        bool sendValue, int value, string title)
    {
        current = new Info
        {
            target = target, text = text, yesMessage = yesMessage, sendNo = sendNo, noMessage = noMessage,
            sendValue = sendValue, value = value, title = title
        };
        UITween.ShowTween("InfoWindow");
    }

    public static void Yes()
    {
        Info info = Close();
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

    public static void No()
    {
        Info info = Close();
        if (info != null && info.sendNo && info.target != null)
        {
            info.target.SendMessage(info.noMessage, SendMessageOptions.DontRequireReceiver);
        }
    }

    static Info Close()
    {
        Info info = current;
        current = null;
        UITween.HideTween("InfoWindow");
        return info;
    }
}
