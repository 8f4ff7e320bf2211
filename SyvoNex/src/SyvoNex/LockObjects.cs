namespace SyvoNex
{
    /// <summary>
    /// The locks shared by the tracing singleton, its upload thread and the consumers: cache files,
    /// message queue, and the time, count and value dictionaries.
    /// </summary>
    public static class LockObjects
    {
        public static readonly object fileLock = new object();
        public static readonly object queueLock = new object();
        public static readonly object timeLock = new object();
        public static readonly object countLock = new object();
        public static readonly object valueLock = new object();
    }
}
