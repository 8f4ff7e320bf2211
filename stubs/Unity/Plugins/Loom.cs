// Stand-in for Loom (a threading helper script): RunAsync runs an action on a worker thread. As in
// Unity, an exception there is logged and does not end the program.
using System;
using System.Threading;
using UnityEngine;

public class Loom : MonoBehaviour
{
    public static Thread RunAsync(Action a)
    {
        Thread thread = new Thread(() =>
        {
            try
            {
                a();
            }
            catch (Exception e)
            {
                Debug.LogError(e);
            }
        });
        thread.IsBackground = true;
        thread.Start();
        return thread;
    }
}
