/*
 * Keeps one combined delegate per event type in a static table: Listen chains handlers onto it,
 * Remove unchains them, and Send calls the chain with its arguments.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// 事件管理器。
/// </summary>
public class EventManager
{
	public delegate void Handler(params object[] args);
	private static Hashtable listeners = new Hashtable();

    public static void Listen(PCBrowserEventType type, Handler action) {
        Handler handler = listeners[type] as Handler;
        if (handler != null)
        {
            listeners[type] = handler + action;
        }
        else
        {
            listeners[type] = action;
        }
    }

    public static void Remove(PCBrowserEventType type, Handler action) {
        Handler handler = listeners[type] as Handler;
        if (handler != null)
        {
            listeners[type] = handler - action;
        }
    }

    public static void Send(PCBrowserEventType type, params object[] args) {
        // A type with no listeners reads as null from the Hashtable, so Send does nothing.
        Handler action = listeners[type] as Handler;
        if (action != null)
        {
            action(args);
        }
    }
}
