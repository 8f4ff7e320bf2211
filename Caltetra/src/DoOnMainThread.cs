/*
 * Lets any thread add actions to one static queue, which an active instance's Update drains and
 * runs on Unity's main thread.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class DoOnMainThread : MonoBehaviour
{
	private static readonly Queue<Action> ExecuteOnMainThread = new Queue<Action>();

	public virtual void Update()
	{
		lock (ExecuteOnMainThread)
		{
			while (ExecuteOnMainThread.Count > 0)
			{
				ExecuteOnMainThread.Dequeue().Invoke();
			}
		}
	}

	public static void Enqueue(Action action)
	{
		lock (ExecuteOnMainThread)
		{
			ExecuteOnMainThread.Enqueue(action);
		}
	}
}
