// Stand-in for UnityEngine.Time: real time, advanced by EngineLoop at the start of each frame.
namespace UnityEngine
{
    public sealed class Time
    {
        public static float deltaTime { get; internal set; }
        public static float time { get; internal set; }
        public static int frameCount { get; internal set; }
    }
}
