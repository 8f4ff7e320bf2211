using System;
using System.IO;

/// <summary>
/// Where local videos and their thumbnails are, and what kind of entry a path is in the file
/// browser.
/// </summary>
public class LocalVideoConstant
{
    public enum LocalFileType
    {
        Invalid,
        Root,
        Disk,
        Directory,
        File
    }

    // the browser's top level, which lists the disks ("我的电脑"); not a real path
    public static string LOCAL_FILE_TYPE_ROOT = "Root";

    // the default folder of local videos
    public static string LOCAL_VIDEO_DIR = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile, Environment.SpecialFolderOption.DoNotVerify), "Videos");

    // the thumbnails of the default folder's videos
    public static string LOCAL_VIDEO_THUMBNAIL_DIR = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.DoNotVerify), "Caltetra", "VideoThumbnail");

    /// <summary>
    /// Root for LOCAL_FILE_TYPE_ROOT, Disk for a drive of LocalVideoScanner.GetAllDrivers, then
    /// Directory or File as the path exists, Invalid otherwise.
    /// </summary>
    public static LocalFileType GetFileType(string path)
    {
        if (path == LOCAL_FILE_TYPE_ROOT)
        {
            return LocalFileType.Root;
        }
        if (Directory.Exists(path))
        {
            return LocalVideoScanner.GetAllDrivers().Contains(path) ? LocalFileType.Disk : LocalFileType.Directory;
        }
        if (File.Exists(path))
        {
            return LocalFileType.File;
        }
        return LocalFileType.Invalid;
    }
}
