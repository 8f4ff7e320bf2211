/*
 * Serves as the single entry point the Android side calls into Unity. Data requests go to
 * PullDataManager. Local or URL-based playback switches the scene from the environment sphere to
 * the media sphere and its MediaPlayerCtrl. Online playback runs in two steps. playOnlineVideo
 * records the video on the control panel and requests its play URLs. When the OnVRVideoURLLoaded
 * event arrives, the handler picks a quality and its URL, then calls playVRVideoByURL. Scene
 * objects are looked up once, when Instance is first read, so the scene must already contain them
 * by then. CreateResp2JceStruct is a static helper that decodes response bytes into a given
 * struct.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Linq;
using Wup.Jce;

public class Unity2AndroidProxy
{

    private static Unity2AndroidProxy instance = null;

    private GameObject mEnvirSphere;
    private GameObject mMediaPlaySphere;

    private MediaPlayerCtrl mMediaPlayerCtrl;  

    private GameObject mUICenterObj;

    private GameObject mMediaPlayerControlPanelObj;

    //摄像机眼睛对象
    private Transform mCameraEyeTrans;

    /// <summary>
    /// The constructor is private, so construction happens only through Instance. That first read
    /// does all the scene lookups and subscribes to the URL event.
    /// </summary>
    private Unity2AndroidProxy()
    {
        InitComponent();
    }

    public static Unity2AndroidProxy Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new Unity2AndroidProxy();
            }
            return instance;
        }
    }

    private void InitComponent()
    {
        // A missing child only logs an error and leaves the field null; SwitchToMediaPlayerMode
        // would then fail when it touches that field.
        if(GameObject.Find("Environment").transform.Find("background/pSphere1"))
        {
            mEnvirSphere = GameObject.Find("Environment").transform.Find("background/pSphere1").gameObject;
        }
        else
        {
            Debug.LogError("Can Not Find GameObject Environment/background/pSphere1");
        }

        if (GameObject.Find("MediaPlay").transform.Find("Sphere"))
        {
            mMediaPlaySphere = GameObject.Find("MediaPlay").transform.Find("Sphere").gameObject;
            mMediaPlayerCtrl = mMediaPlaySphere.GetComponent<MediaPlayerCtrl>();
        }
        else
        {
            Debug.LogError("Can Not Find GameObject Environment/background/pSphere1");
        }

        mUICenterObj = GameObject.Find("Menu").transform.Find("UICenter").gameObject;
        mMediaPlayerControlPanelObj = GameObject.Find("MediaPlayerRoot").transform.Find("MediaPlayerControlPanel").gameObject;
        mCameraEyeTrans = GameObject.FindGameObjectWithTag("MainCamera").transform;

        // The subscription is made once per process, because the singleton constructor runs once.
        EventManager.Listen(PCBrowserEventType.OnVRVideoURLLoaded, OnVRVideoURLLoaded);
    }

    /// <summary>
    /// args must hold two ints followed by a Dictionary&lt;int, string&gt; of quality to URL, or
    /// the casts throw InvalidCastException.
    /// </summary>
    public void OnVRVideoURLLoaded(params object[] args)
    {
        int isEncrypted = (int)args[0];
        int stuType = (int)args[1];
        Dictionary<int,string> mediaDict = (Dictionary<int, string>)args[2];
        
        string userQuality = UserRuntimeData.VIDEO_QUALITY;

        // The copy is ordered by ascending quality key, so the control panel lists qualities low
        // to high. For example, {3:"c", 1:"a"} is stored as 1 then 3.
        Dictionary<int, string> qualityDict = mediaDict.OrderBy(o=> o.Key)
            .ToDictionary(o => o.Key, p => p.Value);
        mMediaPlayerControlPanelObj.GetComponent<MediaPlayerControlPanel>().AllQualitiesOfCurrentOnlineVideo = qualityDict;
        
        string suitableURL = string.Empty;
        // QualityUtil may return a quality that the video does not offer, which is why membership
        // is checked before use.
        int  suitableQuality = QualityUtil.GetSuitableVideoQuality(userQuality, qualityDict);
        if(qualityDict.ContainsKey(suitableQuality))
        {
            mMediaPlayerControlPanelObj.GetComponent<MediaPlayerControlPanel>().currentVideoQuality = suitableQuality;
            suitableURL = qualityDict[suitableQuality];
        }
        else
        {
            // The fallback takes the first entry of the key-sorted copy; in the example above, a
            // requested 2 would fall back to 1. If mediaDict is empty, First() throws
            // InvalidOperationException.
            KeyValuePair<int, string> first = qualityDict.First();
            mMediaPlayerControlPanelObj.GetComponent<MediaPlayerControlPanel>().currentVideoQuality = first.Key;
            suitableURL = first.Value;
        }
            
        playVRVideoByURL(suitableURL);        
    }

    /*******    Unity 端接口 *******/

    // 切换到影院模式
    private void SwitchToMediaPlayerMode(string strVideo, bool isDefaultDirVideo)
    {
        if (!mMediaPlaySphere.activeSelf)
        {
            mMediaPlaySphere.SetActive(true);
        }

        if (mEnvirSphere.activeSelf)
        {
            mEnvirSphere.SetActive(false);
        }

        // The previous video is unloaded and its texture deleted before the new source is loaded,
        // so each switch starts from an empty player.
        mMediaPlayerCtrl.UnLoad();
        mMediaPlayerCtrl.DeleteVideoTexture();
        mMediaPlayerCtrl.Load(strVideo);
        mMediaPlayerCtrl.Play();

        if (!mMediaPlayerControlPanelObj.activeSelf)
        {
            mMediaPlayerControlPanelObj.SetActive(true);
        }
        mMediaPlayerControlPanelObj.GetComponent<MediaPlayerControlPanel>().isDefaultDirVideo = isDefaultDirVideo;

        // The menu is hidden only when it was showing. The main page is moved back to its origin
        // only in that case, and only for videos that are not from the default directory.
        if (mUICenterObj.activeSelf)
        {
            mUICenterObj.SetActive(false);

            if(!isDefaultDirVideo && mUICenterObj.transform.Find("MainPage"))
            {
                mUICenterObj.transform.Find("MainPage").GetComponent<RectTransform>().anchoredPosition3D = Vector3.zero;
            }     
                    
        }
    }


    ////////////////////////////////////////////////////////////////////////////

    // 上报Android导航界面已加载
    public void getVRNavigationData()
    {
        PullDataManager.Instance.GetVRNavigationData();
    }

    // 上报Android影片库界面已加载
    public void getVRRecommentVideoData()
    {
        PullDataManager.Instance.GetVRRecommentVideoData();
    }

    // 上报Android获取专题列表界面已加载
    public void getVRTopicData(int id)
    {
        PullDataManager.Instance.GetVRTopicData();
    }

    // 专题详情界面加载(需带上专题id）
    public void getVRTopicInfoData(int topicId)
    {
        PullDataManager.Instance.GetVRTopicInfoData(topicId);
    }
       
    // 专题视频列表界面加载
    public void getVRVideoByTopicData(int topicId, int pageSize, bool isFirst)
    {
        PullDataManager.Instance.GetVRVideoByTopicData(topicId, pageSize, isFirst);
    }

    // 分类界面加载
    public void getVRClassificationData(int categoryId, bool isFirst, int pageSize, List<byte> vContextData)
    {
        // The parameter order differs from PullDataManager's, so pageSize and isFirst are swapped
        // here to match it.
        PullDataManager.Instance.GetVRClassificationData(categoryId, pageSize, isFirst, vContextData);
    }

    // 影片详情页面加载
    public void getVRVideoDetail(int videoId)
    {
        PullDataManager.Instance.GetVRVideoDetail(videoId);
    }

    // 通知获取视频实际URL
    public void getVRVideoURL(int videoId)
    {
        PullDataManager.Instance.GetVideoPlayUrl(videoId);
    }

    // Android端调用接口，播放在线视频
    public void playOnlineVideo(caltetra.VRVideo video)
    {
        UserRuntimeData.VIDEO_Name = video.sName;
        mMediaPlayerControlPanelObj.GetComponent<MediaPlayerControlPanel>().mOnlineVideoID = video.iId;
        mMediaPlayerControlPanelObj.GetComponent<MediaPlayerControlPanel>().mOnlineVideoName = video.sName;        

        // Playback starts only later, once the requested URLs arrive through the
        // OnVRVideoURLLoaded handler.
        getVRVideoURL(video.iId);
    }

    // Android端调用接口，播放本地视频
    public void playLocalVideo(string videoPath, bool isDefaultDirVideo)
    {
        UserRuntimeData.VIDEO_Name = videoPath;

        // A local file has no quality variants, so the online quality list is cleared and the
        // panel is told the video is not online.
        mMediaPlayerControlPanelObj.GetComponent<MediaPlayerControlPanel>().AllQualitiesOfCurrentOnlineVideo = null;
        mMediaPlayerControlPanelObj.GetComponent<MediaPlayerControlPanel>().isOnlineVideo = false;
        
        SwitchToMediaPlayerMode(videoPath, isDefaultDirVideo);
        
    }

    // Android端调用接口，播放在线视频(根据实际URL)
    public void playVRVideoByURL(string videoURL)
    {
        mMediaPlayerControlPanelObj.GetComponent<MediaPlayerControlPanel>().isOnlineVideo = true;
        // URL playback always passes true for isDefaultDirVideo, so the menu main page keeps its
        // position.
        SwitchToMediaPlayerMode(videoURL, true);
    }

    //导放嗅探列表中的影片
    public void playSniffVideo(int videoId, string videoName, string sniffUrl, string previewUrl)
    {

    }

    // 获取VR本地影片数据
    public void getVRLocalVideoData()
    {
        LocalVideo[] videos = JsonHelper.getJsonArray<LocalVideo>(LocalVideoScanner.GetLocalVideoJsonString());
        // The array is wrapped in a List and then in an object[], so listeners receive the list as
        // args[0].
        EventManager.Send(PCBrowserEventType.OnVRLocalDataLoaded, new object[] { new List<LocalVideo>(videos) });
    }

    // 视频专题曝光数
    public static void videoTopicExposure(int videoTopicId)
    {
    }

    // 视频专题点击数
    public static void videoTopicClick(int videoTopicId)
    {
    }
        
    // 视频专题详情页曝光数
    public static void videoTopicDetailExposure(int videoTopicId)
    {
    }

    // 分类页面各分类点击数
    public static void videoCategoryClick(int cateId)
    {
    }

    // 视频曝光数
    public static void videoExposure(int videoId)
    {
    }

    // 视频点击数
    public static void videoClick(int videoId)
    {
    }

    // 视频详情页曝光
    public static void videoDetailExposure(int videoId)
    {
    }

    // 视频详情页播放按钮点击数
    public static void videoDetailPlayButton(int videoId)
    {
    }

    // 视频播放按钮点击数
    public static void videoPlayButton(int videoId)
    {
    }

    // 本地视频播放
    public static void videoDownloadedPlay(int videoId)
    {
    }
    //////////////////////////////////////////////////////////////////////////////////////////////////////////

    public static bool CreateResp2JceStruct(Wup.Jce.JceStruct resp, byte[] bytes)
    {
        // Null or empty input returns false without touching resp.
        if (resp == null || bytes == null || bytes.Length == 0)
        {
            Logger.Log("CreateResp2JceStruct[] return");
            return false;
        }

        try
        {
            // resp is filled in place from the bytes. A decoding exception is logged and reported
            // as false, so resp may be left partly filled.
            resp.ReadFrom(new JceInputStream(bytes));
            return true;

        }
        catch (Exception e)
        {
            Logger.Log("CreateResp2JceStruct[] e = " + e);
            return false;
        }
    }
}
