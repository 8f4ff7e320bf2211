/// <summary>
/// Which picture the tiles load: the full one (sPreviewPicUrl, sPosterUrl) or the small one
/// (sPreviewPicSmUrl, sPosterSmUrl).
/// </summary>
public class QualityConstant
{
    public enum ThunmnailQuality
    {
        THUNMNAIL_QUA_HEIGHT,
        THUNMNAIL_QUA_LOW
    }

    public static ThunmnailQuality VIDEO_THUNMNAIL_QUALITY = ThunmnailQuality.THUNMNAIL_QUA_HEIGHT;
    public static ThunmnailQuality TOPIC_THUNMNAIL_QUALITY = ThunmnailQuality.THUNMNAIL_QUA_HEIGHT;
}
