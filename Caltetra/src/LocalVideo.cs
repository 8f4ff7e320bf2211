using System;
using System.IO;

/// <summary>
/// A local video, a folder or a disk by its path, with the path of its thumbnail once there is one.
/// Read from the JSON of LocalVideoScanner.GetLocalVideoJsonString.
/// </summary>
[Serializable]
public class LocalVideo
{
    public string filePath;
    public string miniThumbData;

    public string getFilePath()
    {
        return filePath;
    }

    /// <summary>
    /// The file name without its extension.
    /// </summary>
    public string getDisplayName()
    {
        return Path.GetFileNameWithoutExtension(filePath);
    }

    public string getMiniThumbData()
    {
        return miniThumbData;
    }
}
