namespace cn.vr.api
{
    /// <summary>
    /// Where a video comes from: self-built videos are the normal ones (caltetra.VideoType).
    /// </summary>
    public enum EVideoType
    {
        EVIDEOTYPE_VIDEO_SELF = (int)caltetra.VideoType.VIDEO_TYPE_NORMAL
    }

    /// <summary>
    /// The kind of a recommendation item, as its head's eType (caltetra.VRVideoRecommendItemType).
    /// </summary>
    public enum EAreaType
    {
        EAREATYPE_VIDEO = (int)caltetra.VRVideoRecommendItemType.VR_VIDEO_RECITEM_TYPE_VIDEO,
        EAREATYPE_VIDEOTOPIC = (int)caltetra.VRVideoRecommendItemType.VR_VIDEO_RECITEM_TYPE_VIDEO_TOPIC
    }
}

/// <summary>
/// The struct a recommendation item's body holds, by its head's eType (caltetra.VRVideoRecommendItemType).
/// </summary>
public static class VRCStruType
{
    public const int VRVideo = (int)caltetra.VRVideoRecommendItemType.VR_VIDEO_RECITEM_TYPE_VIDEO;
    public const int VRVideoTopic = (int)caltetra.VRVideoRecommendItemType.VR_VIDEO_RECITEM_TYPE_VIDEO_TOPIC;
}
