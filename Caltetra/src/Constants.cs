/*
 * Holds shared UI numbers, user-facing message strings and a result code; DEFAULT_DIR_No_Video
 * embeds LocalVideoConstant.LOCAL_VIDEO_DIR when the static fields initialize.
 */
using UnityEngine;

public class Constants
{
    public static int MainUI = 12;
    public static int leftUI = 11;
    public static int RightUI = 10;
	public static string No_Network = "无法连接网络";
	public static string RequestNetworkFail = "请求网络失败，请重试";
	public static string No_Video = "暂无视频";
	public static string DEFAULT_DIR_No_Video = "默认路径 " + LocalVideoConstant.LOCAL_VIDEO_DIR  + " 暂无视频";
	public static string IS_LOADING = "正在加载...";
	public class ResultCode
	{
		public static int ERROR_NO_DATA = 1001;
	}
}
