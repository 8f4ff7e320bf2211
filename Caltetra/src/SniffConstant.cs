namespace cn.vr.api
{
    /// <summary>
    /// When false, the lists keep only self-built videos (EVIDEOTYPE_VIDEO_SELF) and topics; when
    /// true, every item is shown as the server sends it.
    /// </summary>
    public class SniffConstant
    {
        public static bool SHOWING_SNIFF_VIDEO = false;
    }
}
