using System;
using System.Collections.Generic;
using System.IO;

/// <summary>
/// Reads the user's settings from UserConfig.txt beside the program: one KEY=value a line. A
/// missing file, key or value gives an empty string, which the callers take as "none".
/// </summary>
public class LoadConfigManager
{
    private static Dictionary<string, string> settings;

    public static string GetLastLocalFileDir()
    {
        return Get("LAST_FILE_DIR");
    }

    /// <summary>
    /// A label of QualityUtil.VIDEOQUALITY.
    /// </summary>
    public static string GetVideoQuality()
    {
        return Get("VIDEO_QUALITY");
    }

    private static string Get(string key)
    {
        if (settings == null)
        {
            settings = new Dictionary<string, string>();
            string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "UserConfig.txt");
            if (File.Exists(file))
            {
                foreach (string line in File.ReadAllLines(file))
                {
                    int split = line.IndexOf('=');
                    if (split > 0)
                    {
                        settings[line.Substring(0, split).Trim()] = line.Substring(split + 1).Trim();
                    }
                }
            }
        }
        string value;
        return settings.TryGetValue(key, out value) ? value : string.Empty;
    }
}
