/*
 * Name-based message hub. Observers register a component under a method name. Posting that name
 * calls the method of the same name on each live observer by reflection, passing a Notification if
 * the method takes exactly one parameter.
 */
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

public class NotificationCenter : MonoBehaviour
{
    private static NotificationCenter defaultCenter;
    public static NotificationCenter DefaultCenter
    {
        get
        {
            // The center is created lazily on a new object that is not marked DontDestroyOnLoad. A
            // scene load destroys it, and the next access creates a fresh center with no
            // observers.
            if (defaultCenter == null)
            {
                GameObject obj = new GameObject("Default Notification Center");
                defaultCenter = obj.AddComponent<NotificationCenter>();
            }
            return defaultCenter;
        }
    }

    private Dictionary<string, List<Component>> notifications = new Dictionary<string, List<Component>>();

    public void AddObserver(Component observer, string name)
    {
        if (!notifications.ContainsKey(name))
        {
            notifications[name] = new List<Component>();
        }
        // A component already registered under this name is not added twice, so it is called once
        // per post.
        if (!notifications[name].Contains(observer))
        {
            notifications[name].Add(observer);
        }
    }

    public void PostNotification(Component sender, string name)
    {
        List<Component> observers;
        if (!notifications.TryGetValue(name, out observers))
        {
            return;
        }
        // Destroyed Unity components compare equal to null, so dead observers are pruned before
        // the post runs.
        observers.RemoveAll(observer => observer == null);
        Notification note = new Notification(sender, name);
        // A copy, as an observer's method may add or post in turn.
        foreach (Component observer in observers.ToArray())
        {
            if (observer == null)
            {
                continue;
            }
            MethodInfo method = observer.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (method == null)
            {
                continue;
            }
            // A method with no parameters is invoked with null arguments.
            object[] args = method.GetParameters().Length == 1 ? new object[] { note } : null;
            // DoNotWrapExceptions lets an observer's exception surface as itself rather than as a
            // TargetInvocationException. That exception also stops the remaining observers from
            // being called.
            method.Invoke(observer, BindingFlags.DoNotWrapExceptions, null, args, null);
        }
    }

    public class Notification
    {
        public Component sender;
        public string name;

        public Notification(Component sender, string name)
        {
            this.sender = sender;
            this.name = name;
        }
    }
}
