using UnityEngine;

/// <summary>
/// Class names and screen ids passed to the Android side; the ids must agree with what that side
/// expects.
/// </summary>
public class Unity2AndroidConstant
{
    public static string ANDROID_IMAGE_UNITY_CALLBACK = "com.tencent.qvrplay.component.image.ImageUnityCallback";
	//baceon for Android
	public static string ANDROID_BEACON_UTILS = "com.tencent.qvrplay.utils.BeaconActionUtil";


    //jump for Android
	//panelId
	//首页
	public const int TYPE_PANEL_MAIN_PAGE = 0;
	//专题
	public const int TYPE_PANEL_TOPIC_PAGE = 1;
	//分类
	public const int TYPE_PANEL_CATEGORY_PAGE = 2;
	//本地视频
	public const int TYPE_PANE_LOCAL_PAGE = 3;

	//详情
	public const int TYPE_PANEL_TOPIC_DETAIL = 4;
	//详情
	public const int TYPE_PANEL_VIDEO_DETAIL = 5;

}
