/*
 * Shared constants for the tracker: the config file name, which only this assembly can reassign,
 * cache and log paths under the process's data folder, and limits for the queue, timeouts and
 * batch sizes.
 */
using System;

using System.Diagnostics;

namespace SyvoNex
{
    class FenrelorEventConsts
    {
        public static string ConfigFilePath
        {
            get;
            internal set;
            
        } = "MyConfig.cfg";
        /// <summary>
        /// For a process named Game, cache files land in &lt;current
        /// directory&gt;/Game_Data/cachedata.
        /// </summary>
        public readonly static String DirectoryPath= System.Environment.CurrentDirectory+ @"/"+ Process.GetCurrentProcess().ProcessName + "_Data/cachedata";
        internal static String LogFilePath = DirectoryPath + "/SelneTraLog.Log";
        internal static String LocalReportFile = DirectoryPath + "/LocalDataReport.txt";
        public readonly static String LocalCacheSuffix = ".FenrelorData";
        
        /// <summary>
        /// File2Queue checks this before it loads each cache file.
        /// </summary>
        public readonly static int MaxQueueCout = 100;

        public readonly static int timeOut = 3000;

        public readonly static String ServerName = "ziondataserver";
        public readonly static String HttpUrl = "http://upload.example";
       
        public readonly static int MaxFlushBulkSize= 50;
        public readonly static int TimerCount = 5;

        public static void WriteLog(string logStr)
        {
        }

    }
}
