// Stand-in for UnityEngine.SystemInfo, Screen, Resolution and Application: this machine's values,
// as Unity reports them for the device the player runs on.
using System;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;

namespace UnityEngine
{
    public sealed class SystemInfo
    {
        /// <summary>The machine's id (systemd's /etc/machine-id), else its name.</summary>
        public static string deviceUniqueIdentifier
        {
            get { return File.Exists("/etc/machine-id") ? File.ReadAllText("/etc/machine-id").Trim() : Environment.MachineName; }
        }

        public static string deviceName { get { return Environment.MachineName; } }

        public static string operatingSystem
        {
            get { return RuntimeInformation.OSDescription + (Environment.Is64BitOperatingSystem ? " 64bit" : " 32bit"); }
        }

        public static string deviceModel
        {
            get
            {
                string product = "/sys/class/dmi/id/product_name";
                return File.Exists(product) ? File.ReadAllText(product).Trim() : RuntimeInformation.OSArchitecture.ToString();
            }
        }

        /// <summary>Memory available to this process, in MB.</summary>
        public static int systemMemorySize
        {
            get { return (int)(GC.GetGCMemoryInfo().TotalAvailableMemoryBytes / (1024 * 1024)); }
        }

        /// <summary>No graphics device here: 0 MB.</summary>
        public static int graphicsMemorySize { get { return 0; } }
    }

    public struct Resolution
    {
        public int width;
        public int height;
    }

    /// <summary>
    /// This machine has no display: the screen is 1920 x 1080 unless the host sets another size.
    /// </summary>
    public sealed class Screen
    {
        public static int width { get; set; } = 1920;
        public static int height { get; set; } = 1080;

        public static Resolution currentResolution
        {
            get { return new Resolution { width = width, height = height }; }
        }
    }

    public sealed class Application
    {
        /// <summary>No Player settings came with the scripts: the version of the program that runs them.</summary>
        public static string version
        {
            get
            {
                Assembly entry = Assembly.GetEntryAssembly();
                return entry != null ? entry.GetName().Version.ToString() : "1.0";
            }
        }
    }
}
