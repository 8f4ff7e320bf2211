/// <summary>
/// The events sent through EventManager: page switching and the arrival of each kind of data.
/// </summary>
public enum PCBrowserEventType
{
    HomePage,
    Show,
    NextPage,
    PrePage,
    OnVRNavigationDataLoaded,
    OnVRRecommendDataLoaded,
    OnVRTopicDataLoaded,
    OnVRTopicInfoDataLoaded,
    OnVRVideoByTopicDataLoaded,
    OnVRClassificationDataLoaded,
    OnVRClassificationTitleCreate,
    OnVRVideoDetailLoaded,
    OnVRVideoURLLoaded,
    OnVRLocalDataLoaded
}
