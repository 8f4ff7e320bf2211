// Stand-in for UnityEngine.Debug: the Unity console is this process's console.
using System;

namespace UnityEngine
{
    public sealed class Debug
    {
        public static void Log(object message) { Console.WriteLine(message); }
        /// <summary>
        /// Context is ignored here; Unity's console highlights that object.
        /// </summary>
        public static void Log(object message, Object context) { Console.WriteLine(message); }
        public static void LogWarning(object message) { Console.WriteLine("Warning: " + message); }
        public static void LogWarning(object message, Object context) { Console.WriteLine("Warning: " + message); }
        public static void LogError(object message) { Console.Error.WriteLine("Error: " + message); }
        public static void LogError(object message, Object context) { Console.Error.WriteLine("Error: " + message); }
    }
}
