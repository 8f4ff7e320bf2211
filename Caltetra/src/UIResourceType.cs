/// <summary>
/// The interface templates UIResourceLoader loads, one for each member.
/// </summary>
public enum UIResourceType
{
    VideoItem,
    VideoLocalItem,
    TopicItem,
    ClassicalTitle,
    TopicHeader,
    ClassificationchildPanel,
    EmptyPage,
    VideoDetail,
    TopicDetail,
    LocalFilePanel,
    LocalFileTypeFileItem,
    LocalFileTypeDirItem,
    LocalFileTypeDiskItem
}
