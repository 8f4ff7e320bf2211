/*
 * Reads device and network details from Unity's SystemInfo and Screen and from the .NET network
 * interface list, returning them as strings for tracing. Each method is static and independent,
 * with no shared state or required call order.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Net.NetworkInformation;

namespace NorlaNix.TraceUtils
{
	class UnityUtils
	{
        public static string GetDevUnicID()
        {
            return SystemInfo.deviceUniqueIdentifier;
        }


        /// <summary>
        /// Builds a new dictionary on each call with seven fixed keys; numeric sizes are converted
        /// to strings, so every value is a string despite the object value type.
        /// </summary>
        public static Dictionary<string, object> GetDevicesInfo()
        {
            Dictionary<string, object> dicDeviceInfo = new Dictionary<string, object>();
            dicDeviceInfo.Add("deviceName", SystemInfo.deviceName);
            dicDeviceInfo.Add("deviceUniqueIdentifier", SystemInfo.deviceUniqueIdentifier);
            dicDeviceInfo.Add("deviceOperatingSystem", SystemInfo.operatingSystem);
            dicDeviceInfo.Add("deviceModel", SystemInfo.deviceModel);
            dicDeviceInfo.Add("deviceSystemMemorySize", SystemInfo.systemMemorySize.ToString());
            dicDeviceInfo.Add("deviceGraphicMemorySize", SystemInfo.graphicsMemorySize.ToString());
            // For example, a 1920 by 1080 screen gives "1920*1080".
            dicDeviceInfo.Add("deviceResolution", Screen.currentResolution.width.ToString() + "*" + Screen.currentResolution.height.ToString());
            return dicDeviceInfo;
        }

        public static string GetMac()
        {
            NetworkInterface[] adapters = NetworkInterface.GetAllNetworkInterfaces();
            // With no adapters the method returns "0" instead of an address.
            if (adapters == null || adapters.Length == 0)
                return "0";

            // Only the first adapter in the returned order is used.
            NetworkInterface adapter = adapters[0];
            return adapter.GetPhysicalAddress().ToString();
        }
    }
}
