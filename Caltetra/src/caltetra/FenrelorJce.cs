/*
 * Groups the shared enumerations for quality, accounts, error codes, request commands, banners,
 * recommendations, layout and reports. Every member has an explicit value, so reordering members
 * keeps the numbers. Where two enums have parallel names, their numbers do not always match, so
 * convert between them by name rather than by cast.
 */
namespace caltetra
{
    public enum VideoQuality
    {
        VIDEO_QUA_SMOOTH = 0,
        VIDEO_QUA_STD = 1,
        VIDEO_QUA_HD = 2,
        VIDEO_QUA_FULLHD = 3,
        VIDEO_QUA_BD = 4,
        VIDEO_QUA_4K = 5
    } 

    public enum AccountType
    {
        ACCOUNT_UNKNOWN = 0,
        ACCOUNT_QQ = 1,
        ACCOUNT_WECHAT = 2
    } 

    /// <summary>
    /// Zero is success and every other code is negative, grouped by hundreds: -1xx for token,
    /// ticket and session problems, -2xx for resource and version results, -901 for play URL
    /// failure and -9999 as the catch-all.
    /// </summary>
    public enum ErrorCode
    {
        EC_SUCCESS = 0,
        EC_FAILED = (-1),
        EC_GET_ACCESS_TOKEN_FAILED = (-101),
        EC_TICKET_INVALID = (-102),
        EC_SESSION_INVALID = (-103),
        EC_RES_NOT_EXIST = (-201),
        EC_VER_UP_TO_DATE = (-202),
        EC_GET_PLAYURL_FAILED = (-901),
        EC_ERR_UNKNOWN = (-9999)
    } 

    /// <summary>
    /// These numbers differ from RecommendBlockMoreAction, where webview is 1 and 0 means no
    /// action.
    /// </summary>
    public enum BannerAction
    {
        BACT_WEBVIEW = 0,
        BACT_VIDEO_DETAIL = 1,
        BACT_GAME_DETAIL = 2,
        BACT_VIDEO_TOPIC = 3,
        BACT_GAME_TOPIC = 4,
        BACT_VIDEO_BRAND = 5
    } 

    public enum VRBannerAction
    {
        VR_BACT_VIDEO = 0,
        VR_BACT_VIDEO_TOPIC = 1
    } 

    /// <summary>
    /// There is no zero member, so default(LoginType) is 0 and matches no name. Its WeChat and QQ
    /// values are the reverse of AccountType's, so a cast between the two enums swaps them.
    /// </summary>
    public enum LoginType
    {
        LOGIN_TYPE_WECHART = 1,
        LOGIN_TYPE_QQ = 2
    } 

    public enum TicketType
    {
        TICKET_TYPE_NULL = 0,
        TICKET_TYPE_QQ_WTLOGIN = 1,
        TICKET_TYPE_WX_OAUTH2_CODE = 2,
        TICKET_TYPE_WX_OAUTH2 = 3
    } 

    /// <summary>
    /// The numbers are not contiguous. Values 1 to 26 cover content lookups, with VR variants from
    /// 20, then 101 is search, 2xx user records, 3xx reports, 4xx screen and manufacturer data, 5xx
    /// comments and 1001 upward other queries. Nothing is numbered 2.
    /// </summary>
    public enum JceCmd
    {
        Empty = 0,
        LoadBasicData = 1,
        GetVideoNavigation = 3,
        GetGameNavigation = 4,
        LoadVideoRecommend = 5,
        LoadGameRecommend = 6,
        GetVideoByTopic = 7,
        GetGameByTopic = 8,
        GetVideoByBrand = 9,
        GetVideoByCate = 10,
        GetGameByCate = 11,
        GetVideoTopicInfo = 12,
        GetGameTopicInfo = 13,
        GetVideoBrandInfo = 14,
        GetVideoDetail = 15,
        GetGameDetail = 16,
        GetVideoPlayUrl = 17,
        GetVideoTopicList = 18,
        GetGameTopicList = 19,
        VRGetVideoNavigation = 20,
        VRGetVideoTopicInfo = 21,
        VRGetVideoByTopic = 22,
        VRGetVideoByCate = 23,
        VRGetVideoTopicList = 24,
        VRLoadVideoRecommend = 25,
        VRGetVideo = 26,
        SearchContent = 101,
        GetUserInfo = 201,
        CommitPlayRecord = 202,
        DeletePlayRecord = 203,
        GetPlayRecord = 204,
        CommitVideoLike = 205,
        DeleteVideoLike = 206,
        GetVideoLike = 207,
        UserEventReport = 301,
        ReportSniffStatus = 302,
        ReportPlayStatus = 303,
        GetScreenProfile = 401,
        GetVRManufacturer = 402,
        WriteComment = 501,
        GetCommentList = 502,
        DelComment = 503,
        GetSniffDomain = 1001,
        CheckSelfAppUpdate = 1002
    }

    public enum VideoType
    {
        VIDEO_TYPE_NORMAL = 0,
        VIDEO_TYPE_SNIFF = 1,
        VIDEO_TYPE_EPISODE = 2,
        VIDEO_TYPE_EPISODE_VIDEO = 3
    } 

    public enum VideoRecommendBlockType
    {
        VIDEO_RECBLK_TYPE_BANNER = 0,
        VIDEO_RECBLK_TYPE_TOPIC = 1,
        VIDEO_RECBLK_TYPE_DAILY = 2,
        VIDEO_RECBLK_TYPE_SECTION = 3
    } 

    /// <summary>
    /// Mirrors VideoRecommendBlockType value for value, from banner 0 to section 3.
    /// </summary>
    public enum GameRecommendBlockType
    {
        GAME_RECBLK_TYPE_BANNER = 0,
        GAME_RECBLK_TYPE_TOPIC = 1,
        GAME_RECBLK_TYPE_DAILY = 2,
        GAME_RECBLK_TYPE_SECTION = 3
    } 

    /// <summary>
    /// The video kind is 1 here but 0 in VRBannerAction, so these two enums cannot be cast into
    /// each other.
    /// </summary>
    public enum VRVideoRecommendItemType
    {
        VR_VIDEO_RECITEM_TYPE_BANNER = 0,
        VR_VIDEO_RECITEM_TYPE_VIDEO = 1,
        VR_VIDEO_RECITEM_TYPE_VIDEO_TOPIC = 2
    } 

    public enum RecommendBlockMoreAction
    {
        RBMA_NONE = 0,
        RBMA_WEBVIEW = 1,
        RBMA_VIDEO_DETAIL = 2,
        RBMA_GAME_DETAIL = 3,
        RBMA_VIDEO_CATE = 4,
        RBMA_GAME_CATE = 5,
        RBMA_VIDEO_TOPIC = 6,
        RBMA_GAME_TOPIC = 7,
        RBMA_VIDEO_TOPIC_LIST = 8,
        RBMA_GAME_TOPIC_LIST = 9
    } 

    public enum TopicPosterShow
    {
        TOPICPOSTER_SHOW_LARGE = 0,
        TOPICPOSTER_SHOW_SMALL = 1
    } 

    public enum Layout
    {
        LAYOUT_HORIZONTAL = 0,
        LAYOUT_VERTICAL = 1,
        LAYOUT_TOP_LEFT = 2,
        LAYOUT_TOP_RIGHT = 3,
        LAYOUT_BOTTOM_LEFT = 4,
        LAYOUT_BOTTOM_RIGHT = 5
    } 

    /// <summary>
    /// Top is -1, center 0 and bottom 1, so the values run from top to bottom around zero.
    /// </summary>
    public enum Alignment
    {
        AlignTop = (-1),
        AlignCenter = 0,
        AlignBottom = 1
    } 

    public enum PlayRecordHistory
    {
        E_PLAY_HISTORY_TODAY = 0,
        E_PLAY_HISTORY_A_WEEK = 1,
        E_PLAY_HISTORY_A_MONTH = 2
    } 

    public enum ResAccessAuthType
    {
        RES_ACCESS_AUTH_FREE = 0,
        RES_ACCESS_AUTH_PAY = 1
    } 

    public enum UserEventReportType
    {
        USR_EVENT_REPORT_TYPE_VIDEO_PLAY = 0,
        USR_EVENT_REPORT_TYPE_VIDEO_LIKE = 1,
        USR_EVENT_REPORT_TYPE_GAME_DOWNLOAD = 2,
        USR_EVENT_REPORT_TYPE_VIDEO_DOWNLOAD = 3
    }
}
