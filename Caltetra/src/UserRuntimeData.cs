using UnityEngine;

public static class UserRuntimeData
{
    /// <summary>
    /// These are read from config once, when the class is first accessed.
    /// </summary>
    public static string LAST_FILE_DIR = LoadConfigManager.GetLastLocalFileDir();
    public static string VIDEO_QUALITY = LoadConfigManager.GetVideoQuality();

    public static string VIDEO_Name=string.Empty;

    /// <summary>
    /// The category of all videos: the classification page opens on it, and on the first tab when
    /// the server lists no such category.
    /// </summary>
    public static int ALL_VIDEO_CATEID = 0;

    /// <summary>
    /// 2D模式
    /// </summary>
    public static bool _2D_MODE = false;
}
