using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;
using UnityEngine;

/// <summary>
/// Lists this machine's disks, and the folders and video files of a folder, for the file browser
/// and the default folder's page.
/// </summary>
public class LocalVideoScanner
{
    private static readonly string[] VIDEO_EXTENSIONS = { ".mp4", ".mkv", ".avi", ".mov", ".wmv", ".flv", ".rmvb", ".rm", ".3gp", ".m4v", ".mpg", ".mpeg", ".ts", ".webm" };

    /// <summary>
    /// The roots of the ready disks (on Linux the mount points of real file systems; /proc, tmpfs
    /// and the like are left out).
    /// </summary>
    public static List<string> GetAllDrivers()
    {
        return DriveInfo.GetDrives()
            .Where(d => d.IsReady && (d.DriveType == DriveType.Fixed || d.DriveType == DriveType.Removable || d.DriveType == DriveType.Network || d.DriveType == DriveType.CDRom))
            .Select(d => d.RootDirectory.FullName)
            .Distinct()
            .ToList();
    }

    /// <summary>
    /// The subfolders (unless onlyMediaFile), then the video files, of dir, each by full path and
    /// sorted by name; hidden entries (on Linux those named with a leading dot) only with
    /// includeHidden. A folder that is absent or cannot be read gives an empty list.
    /// </summary>
    public static List<string> GetSubDirAndMediaFileAtSpecifyDir(string dir, bool onlyMediaFile, bool includeHidden)
    {
        List<string> result = new List<string>();
        try
        {
            DirectoryInfo dirInfo = new DirectoryInfo(dir);
            if (!dirInfo.Exists)
            {
                return result;
            }
            if (!onlyMediaFile)
            {
                result.AddRange(dirInfo.GetDirectories()
                    .Where(d => includeHidden || !IsHidden(d))
                    .OrderBy(d => d.Name, StringComparer.OrdinalIgnoreCase)
                    .Select(d => d.FullName));
            }
            result.AddRange(dirInfo.GetFiles()
                .Where(f => (includeHidden || !IsHidden(f)) && VIDEO_EXTENSIONS.Contains(f.Extension.ToLowerInvariant()))
                .OrderBy(f => f.Name, StringComparer.OrdinalIgnoreCase)
                .Select(f => f.FullName));
        }
        catch (Exception e)
        {
            Debug.LogError("can not list " + dir + ": " + e.Message);
            result.Clear();
        }
        return result;
    }

    /// <summary>
    /// The video files of LocalVideoConstant.LOCAL_VIDEO_DIR as a JSON array of LocalVideo, the
    /// form JsonHelper.getJsonArray reads: [{"filePath":"...","miniThumbData":""}, ...].
    /// </summary>
    public static string GetLocalVideoJsonString()
    {
        List<LocalVideo> videos = GetSubDirAndMediaFileAtSpecifyDir(LocalVideoConstant.LOCAL_VIDEO_DIR, true, false)
            .Select(file => new LocalVideo { filePath = file, miniThumbData = string.Empty })
            .ToList();
        return JsonSerializer.Serialize(videos, new JsonSerializerOptions { IncludeFields = true });
    }

    public static bool IsDir(string path)
    {
        return Directory.Exists(path);
    }

    private static bool IsHidden(FileSystemInfo info)
    {
        return (info.Attributes & FileAttributes.Hidden) != 0;
    }
}
