// The start: builds the scene, then runs frames in real time on the main thread and carries out the commands typed
// on standard input (read on a thread of their own). The end of the input quits, as "quit" does.
using System;
using System.Collections.Concurrent;
using System.Threading;
using UnityEngine;

public static class Program
{
    public static void Main()
    {
        BlockingCollection<string> commands = new BlockingCollection<string>();
        Thread reader = new Thread(() =>
        {
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                commands.Add(line);
            }
            commands.Add("quit");
        });
        reader.IsBackground = true;

        Host.BuildScene();
        reader.Start();
        while (!Host.Quitting)
        {
            EngineLoop.RunFor(1f / 60);
            string command;
            if (commands.TryTake(out command))
            {
                try
                {
                    Console.Write(Host.Execute(command));
                }
                catch (Exception e)
                {
                    Console.WriteLine(command + ": " + e.GetType().Name + ": " + e.Message);
                }
            }
        }
    }
}
