/*
 * Turns outgoing protocol request structs into network calls and sends replies back to per-type
 * resolver functions. PullData packs the struct and gets its type-name key through
 * ProtocolPackage. It then starts Network.Post as a coroutine on the PullDataManagerBehaviour
 * component found on the scene object named PullDataManager. Each Get method builds one request
 * type and sends it. Afterwards it registers the matching DataResolver method in the shared static
 * CallbackHolder, once per type key. The extra arguments a caller passes ride along unchanged and
 * reach the resolver with the response bytes.
 */
using UnityEngine;
using System.Collections;

public class PullDataManager
{
    /// <summary>
    /// Shape of every resolver: raw response bytes plus the extra arguments given to PullData for
    /// that call, in the same order.
    /// </summary>
    public delegate void DataResolveDelegate(byte[] data, params object[] args);

    /// <summary>
    /// Maps a request type key from ProtocolPackage.GetJceStructType to its resolver. There is one
    /// entry per type, so every request of the same type shares one resolver, and only the args
    /// tell calls apart.
    /// </summary>
    public static Hashtable CallbackHolder = new Hashtable();

    // 此类为单例类
    private static PullDataManager instance = null;
    public static PullDataManager Instance
    {
        get
        {
            if (instance == null)
                instance = new PullDataManager();
            return instance;
        }
    }

    // 行为类
    PullDataManagerBehaviour mPullDataManagerBehaviour = null;

    public PullDataManager()
    {
    }

    // 外部组件请求数据
    public string PullData(Wup.Jce.JceStruct req, params object[] args)
    {
        // The request is packed before the behaviour lookup, so the key and body exist even on the
        // first call, when the component is still being located.
        byte[] bytes = ProtocolPackage.PackageRequest(req);
        string dataType = ProtocolPackage.GetJceStructType(req);

        if (mPullDataManagerBehaviour == null)
        {
            // The lookup runs only once; after that the cached component is reused for all later
            // coroutines.
            mPullDataManagerBehaviour = GameObject.Find("PullDataManager").GetComponent<PullDataManagerBehaviour>();
            if (mPullDataManagerBehaviour == null)
            {
                Debug.Log("Can Not Find PullDataManagerBehaviour");
            }
        }
        // StartCoroutine runs Post only up to its first yield on the WWW request. The
        // CallbackHolder lookup therefore happens in a later frame, after the calling Get method
        // has registered its resolver.
        mPullDataManagerBehaviour.StartCoroutine(Network.Instance.Post(dataType, bytes, args));

        return dataType;
    }

    // 请求VR菜单分类数据
    public void GetVRNavigationData()
    {
        caltetra.VRGetVideoNavigationReq req = new caltetra.VRGetVideoNavigationReq();
        string dataType = PullData(req);
        // The ContainsKey guard is needed because Hashtable.Add throws ArgumentException on a
        // duplicate key. A second request of the same type reuses the resolver registered by the
        // first.
        if (!CallbackHolder.ContainsKey(dataType))
        {
            PullDataManager.DataResolveDelegate callback = new PullDataManager.DataResolveDelegate(DataResolver.VRNavigationDataResolve);
            CallbackHolder.Add(dataType, callback);
        }
    }

    // 请求VR推荐视频数据
    public void GetVRRecommentVideoData()
    {
        caltetra.VRLoadVideoRecommendReq req = new caltetra.VRLoadVideoRecommendReq();
        string dataType = PullData(req);
        if (!CallbackHolder.ContainsKey(dataType))
        {
            PullDataManager.DataResolveDelegate callback = new PullDataManager.DataResolveDelegate(DataResolver.VRRecommentVideoDataResolve);
            CallbackHolder.Add(dataType, callback);
        }
    }

    // 请求VR专题 数据
    public void GetVRTopicData()
    {
        caltetra.VRGetVideoTopicListReq req = new caltetra.VRGetVideoTopicListReq();
        req.iPageSize = 1000;   // 当前不分页，请求全部数据
        string dataType = PullData(req);
        if (!CallbackHolder.ContainsKey(dataType))
        {
            PullDataManager.DataResolveDelegate callback = new PullDataManager.DataResolveDelegate(DataResolver.VRTopicDataResolve);
            CallbackHolder.Add(dataType, callback);
        }
    }

    // 请求VR专题 详情
    public void GetVRTopicInfoData(int topicId)
    {
        caltetra.VRGetVideoTopicInfoReq req = new caltetra.VRGetVideoTopicInfoReq();
        req.iTopicId = topicId;
        // topicId goes into args so the resolver can tell which topic a reply belongs to.
        string dataType = PullData(req, topicId);
        if (!CallbackHolder.ContainsKey(dataType))
        {
            PullDataManager.DataResolveDelegate callback = new PullDataManager.DataResolveDelegate(DataResolver.VRTopicInfoDataResolve);
            CallbackHolder.Add(dataType, callback);
        }
    }

    // 请求VR专题 视频数据（需要同网站保持一致）
    public void GetVRVideoByTopicData(int topicId, int pageSize, bool isFirst)
    {
        caltetra.VRGetVideoByTopicReq req = new caltetra.VRGetVideoByTopicReq();
        req.iTopicId = topicId;
        // The field is a short, so in the default unchecked context a pageSize above 32767 wraps;
        // for example, 40000 becomes -25536.
        req.iPageSize = (short)pageSize;
        string dataType = PullData(req, topicId, pageSize, isFirst);
        if (!CallbackHolder.ContainsKey(dataType))
        {
            PullDataManager.DataResolveDelegate callback = new PullDataManager.DataResolveDelegate(DataResolver.VRVideoByTopicDataResolve);
            CallbackHolder.Add(dataType, callback);
        }
    }

    // 请求VR分类 对应的视频数据
    public void GetVRClassificationData(int categoryId, int pageSize, bool isFirst, System.Collections.Generic.List<byte> vContextData)
    {
        caltetra.VRGetVideoByCateReq req = new caltetra.VRGetVideoByCateReq();
        req.iCateId = categoryId;
        req.iPageSize = (short)pageSize;
        req.vContextData = vContextData;
        // vContextData is set on the request but not passed in args, so the resolver receives only
        // categoryId, pageSize and isFirst, in that order.
        string dataType = PullData(req, categoryId, pageSize, isFirst);
        if (!CallbackHolder.ContainsKey(dataType))
        {
            PullDataManager.DataResolveDelegate callback = new PullDataManager.DataResolveDelegate(DataResolver.VRClassificationDataResolve);
            CallbackHolder.Add(dataType, callback);
        }
    }


    // 请求VR详情页数据
    public void GetVRVideoDetail(int videoId)
    {
        caltetra.VRGetVideoReq req = new caltetra.VRGetVideoReq();
        req.iVideoId = videoId;
        string dataType = PullData(req, videoId);
        if (!CallbackHolder.ContainsKey(dataType))
        {
            PullDataManager.DataResolveDelegate callback = new PullDataManager.DataResolveDelegate(DataResolver.VRVideoDetailDataResolver);
            CallbackHolder.Add(dataType, callback);
        }
    }

    // 获取VR影片url（播放用）
    public void GetVideoPlayUrl(int videoId)
    {
        caltetra.GetVideoPlayUrlReq req = new caltetra.GetVideoPlayUrlReq();
        req.iVideoId = videoId;
        string dataType = PullData(req, videoId);
        if (!CallbackHolder.ContainsKey(dataType))
        {
            PullDataManager.DataResolveDelegate callback = new PullDataManager.DataResolveDelegate(DataResolver.GetVideoPlayUrlDataResolver);
            CallbackHolder.Add(dataType, callback);
        }
    }
}
