/*
 * Reports usage events to a trace service from a Unity component. Start takes the shared trace
 * object, tags it with the project name and device identifier, starts the session timer and sends
 * one start-up record with the app version and platform. Each public method sends one named event
 * whose dictionary holds IDs, names and a local timestamp. OnApplicationQuit counts the exit,
 * closes the timer and shuts the trace down. trace is set only in Start, so the public methods
 * must not be called before Start runs.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System;
using UnityEngine;

public class TraceManager : MonoBehaviour
{
    /// <summary>
    /// Null until Start assigns it.
    /// </summary>
    SyvoNex.FenrelorEventTrace trace;

    long BiggestMemory;
    Process proc;

    public TraceManager()
    {

    }
    void Start()
    {
        // Read from the static _instance field; every method below uses this one reference.
        trace = SyvoNex.FenrelorEventTrace._instance;
        trace.ProjectName = "PC_VR_Browser";
        trace.DistingctId = SystemInfo.deviceUniqueIdentifier; //每台设备的唯一特征码
        trace.TrackTime("GameTime"); //xTrace.NET 计时API，在GameQuit时会把总耗时发送到默认的Topic中
        Dictionary<string, object> param = new Dictionary<string, object>();
        param.Add("Version", Application.version);
        param.Add("Platform", "Downloader");
        trace.Track("OneGameStats", param); //OneGameStats是每次游戏时的一次统计，用于生成在线人数，在线时长等报表

    }

    //VR——分类曝光
    public void TopicExposure(int topicID, string topicName)
    {
        // Each event method builds a new dictionary, so calls share no state. The time value is
        // DateTime.Now in local time, written as 24-hour text to the second.
        Dictionary<string, object> param = new Dictionary<string, object>();
        param.Add("TopicID", topicID);
      
        param.Add("TopicName", topicName);

        param.Add("time", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
        trace.Track("TopicExposure", param);
    }

    /// <summary>
    /// Same keys as TopicExposure, under a different event name.
    /// </summary>
    public void TopicClick(int topicID,string topicName)
    {

        Dictionary<string, object> param = new Dictionary<string, object>();
        param.Add("TopicID",topicID);
        param.Add("TopicName", topicName);
        param.Add("time", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
        trace.Track("TopicClick", param);
    }

    /// <summary>
    /// Same keys as the other topic events.
    /// </summary>
    public void TopicDetailExposure(int topicID, string topicName)
    {
        Dictionary<string, object> param = new Dictionary<string, object>();
        param.Add("TopicID", topicID);
        param.Add("TopicName", topicName);
        param.Add("time", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
        trace.Track("TopicDetailExposure", param);
    }
    // 10031 VR——第一屏在线视频曝光
    public void OnlineVideoExposure(int onlineVideoID, string onlineVideoName)
    {
        // The video events use the OnlineVideoID and OnlineVideoName keys plus time.
        Dictionary<string, object> param = new Dictionary<string, object>();
        param.Add("OnlineVideoID", onlineVideoID);
        param.Add("OnlineVideoName", onlineVideoName);
        param.Add("time", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
        trace.Track("OnlineVideoExposure", param);
    }
    //VR——第一屏在线视频黏贴内播放按钮点击
    public void OnlineVideoButtonClick(int onlineVideoID, string onlineVideoName)
    {
        Dictionary<string, object> param = new Dictionary<string, object>();
        param.Add("OnlineVideoID", onlineVideoID);
        param.Add("OnlineVideoName", onlineVideoName);
        param.Add("time", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
        trace.Track("OnlineVideoButtonClick", param);
    }
    //VR——第一屏在线视频黏贴缩略图点击
    public void OnlineVideoThumbnailClick(int onlineVideoID, string onlineVideoName)
    {
        Dictionary<string, object> param = new Dictionary<string, object>();
        param.Add("OnlineVideoID", onlineVideoID);
        param.Add("OnlineVideoName", onlineVideoName);
        param.Add("time", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
        trace.Track("OnlineVideoThumbnailClick", param);

    }

    //VR——第二屏播放曝光
    public void OnlineVideoDetailExposure(int onlineVideoID, string onlineVideoName)
    {
        Dictionary<string, object> param = new Dictionary<string, object>();
        param.Add("OnlineVideoID", onlineVideoID);
        param.Add("OnlineVideoName", onlineVideoName);
        param.Add("time", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
        trace.Track("OnlineVideoDetailExposure", param);
    }

    //VR——第二屏播放按钮点击
    public void OnlineVideoDetailButtonClick(int onlineVideoID, string onlineVideoName)
    {
        Dictionary<string, object> param = new Dictionary<string, object>();
        param.Add("OnlineVideoID", onlineVideoID);
        param.Add("OnlineVideoName", onlineVideoName);
        param.Add("time", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
        trace.Track("OnlineVideoDetailButtonClick", param);

    }

    //VR——清晰度切换
    public void OnlineVideoQualityPlay(int onlineVideoID, string onlineVideoName,string quality)
    {
        Dictionary<string, object> param = new Dictionary<string, object>();
        param.Add("OnlineVideoID", onlineVideoID);
        param.Add("OnlineVideoName", onlineVideoName);
        // The quality string is sent exactly as passed in.
        param.Add("quality", quality);
        param.Add("time", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
        trace.Track("OnlineVideoQualityPlay", param);

    }
    //VR——默认路径视频播放
    public void DefaultDirPathVideoPlay()
    {
        // Sends only the time key.
        Dictionary<string, object> param = new Dictionary<string, object>();
        param.Add("time", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
        trace.Track("DefaultDirPathVideoPlay", param);

    }

    //VR——非默认路径视频播放
    public void NotDefaultDirPathVideoPlay()
    {
        // Same single time key as DefaultDirPathVideoPlay, under its own event name.
        Dictionary<string, object> param = new Dictionary<string, object>();
        param.Add("time", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
        trace.Track("NotDefaultDirPathVideoPlay", param);

    }


    void OnApplicationQuit()
    {
        trace.TrackCount("GameQuit"); //统计游戏退出次数
        trace.TrackTime("GameTime"); //在GameTime这个TraceTimer中，回传这次游戏的耗时
        trace.ShutDown(); //保证最后几条数据也能发送出去
    }

}
