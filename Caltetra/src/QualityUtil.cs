using System.Collections.Generic;
using caltetra;

/// <summary>
/// The labels of the video qualities, keyed as caltetra.VideoQuality, and the choice of the one to
/// play.
/// </summary>
public class QualityUtil
{
    public static Dictionary<int, string> VIDEOQUALITY = new Dictionary<int, string>
    {
        { (int)VideoQuality.VIDEO_QUA_SMOOTH, "流畅" },
        { (int)VideoQuality.VIDEO_QUA_STD, "标清" },
        { (int)VideoQuality.VIDEO_QUA_HD, "高清" },
        { (int)VideoQuality.VIDEO_QUA_FULLHD, "超清" },
        { (int)VideoQuality.VIDEO_QUA_BD, "蓝光" },
        { (int)VideoQuality.VIDEO_QUA_4K, "4K" }
    };

    /// <summary>
    /// The best offered quality not above the one the user chose last (a label of VIDEOQUALITY),
    /// or not above full HD when the user has chosen none. When every offered quality is higher,
    /// the wanted key comes back, which the video does not offer: the caller then plays its lowest.
    /// </summary>
    public static int GetSuitableVideoQuality(string userQuality, Dictionary<int, string> qualityDict)
    {
        int wanted = (int)VideoQuality.VIDEO_QUA_FULLHD;
        foreach (KeyValuePair<int, string> quality in VIDEOQUALITY)
        {
            if (quality.Value == userQuality)
            {
                wanted = quality.Key;
            }
        }
        int suitable = -1;
        foreach (int key in qualityDict.Keys)
        {
            if (key <= wanted && key > suitable)
            {
                suitable = key;
            }
        }
        return suitable >= 0 ? suitable : wanted;
    }
}
