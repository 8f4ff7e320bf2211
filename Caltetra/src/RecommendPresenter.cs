/*
 * Loads the recommendation list once through the native proxy and shows it in pages of 11, then
 * 12. OnRecommendItemsLoaded receives the items sent by VRRecommentVideoDataResolve. Unless sniff
 * videos are shown, it rebuilds the list from self-built videos and topics only. It then passes
 * the list to SchedulePage as one first page with no next page.
 */
using System;
using System.Collections.Generic;
using cn.vr.api;
using UnityEngine;
using caltetra;
using Wup.Jce;


public class RecommendPresenter : AbstractPagePresenter<VRVideoRecommendItem>, IPresenter, RecommendContract.Presenter
{
    //数据
    private bool isLoading;

    /// <summary>
    /// Built by OnRecommendItemsLoaded, or replaced by the raw reply list when sniff videos are
    /// shown.
    /// </summary>
    private List<VRVideoRecommendItem> allSelfSupportRecommendList;

    private List<int> exposureVideoIds = new List<int>();

    private List<int> exposureVideoTopicIds = new List<int>();
  


    /// <summary>
    /// The listener is registered before the load starts, so the reply has a handler.
    /// </summary>
    public RecommendPresenter(RecommendContract.View view)
    {
        mView = view;
        allSelfSupportRecommendList = new List<VRVideoRecommendItem>();
        EventManager.Listen(PCBrowserEventType.OnVRRecommendDataLoaded, OnRecommendItemsLoaded);
        LoadData();
    }

    /// <summary>
    /// 加载数据
    /// </summary>
    public override void LoadData()
    {
        if (!isLoading)
        {

            Unity2AndroidProxy.Instance.getVRRecommentVideoData();

            isLoading = true;
        }


    }

    /// <summary>
    /// OnRecommendItemsLoaded.
    /// </summary>
    /// <param name="args">Arguments.</param>
    public void OnRecommendItemsLoaded(params System.Object[] args)
    {


        isLoading = false;
        int eRet = (int)args[0];
        List<VRVideoRecommendItem> vVideoInfo = (List<VRVideoRecommendItem>)args[1];
        // An empty list ends here with an error; the result code is not checked.
        if (vVideoInfo.Count == 0)
        {
            DoOnMainThread.Enqueue(() =>
            {
                mView.OnError(Constants.ResultCode.ERROR_NO_DATA, Constants.RequestNetworkFail);
            });
            return;
        }

        // One scratch object is refilled from each video item's body, and only its eVideoType is
        // read, right after each fill.
        VRVideo tempVRVideo = new VRVideo();
        if (!SniffConstant.SHOWING_SNIFF_VIDEO)
        {
            // First pass: self-built videos in reply order, at most eight.
            for (int i = 0; i < vVideoInfo.Count; i++)
            {
                if (vVideoInfo[i].head.eType == (int)EAreaType.EAREATYPE_VIDEO)
                {
                    //视频
                    JceUtils.CreateResp2JceStruct(tempVRVideo, vVideoInfo[i].body);
                    if (tempVRVideo.eVideoType == (int)EVideoType.EVIDEOTYPE_VIDEO_SELF)
                    {
                        //自建视频
                        allSelfSupportRecommendList.Add(vVideoInfo[i]);
                        if (allSelfSupportRecommendList.Count == 8)
                        {
                            break;
                        }
                    }
                }
            }




            // Second pass: each item not yet in the list, by List.Contains, is added if it is a
            // topic or a self-built video; other videos are dropped. Example: [self video A, topic
            // T, other video B, self video C] gives [A, C, T].
            for (int i = 0; i < vVideoInfo.Count; i++)
            {
                if (!allSelfSupportRecommendList.Contains(vVideoInfo[i]))
                {
                    if (vVideoInfo[i].head.eType == (int)EAreaType.EAREATYPE_VIDEOTOPIC)
                    {
                        //其他专题
                        allSelfSupportRecommendList.Add(vVideoInfo[i]);
                    }
                    if (vVideoInfo[i].head.eType == (int)EAreaType.EAREATYPE_VIDEO)
                    {
                        //其他视频
                        JceUtils.CreateResp2JceStruct(tempVRVideo, vVideoInfo[i].body);
                        if (tempVRVideo.eVideoType == (int)EVideoType.EVIDEOTYPE_VIDEO_SELF)
                        {
                            //自建视频
                            allSelfSupportRecommendList.Add(vVideoInfo[i]);
                        }
                    }
                }
            }
        }
        else {

            allSelfSupportRecommendList = vVideoInfo;
        }

        mTotalNum = allSelfSupportRecommendList.Count;
        mHasNext = false;
        SchedulePage(true, allSelfSupportRecommendList);
        DispatchData();

    }



    /// <summary>
    /// 根据页面序号返回每页显示的条数
    /// </summary>
    /// <param name="pageNum">Page number.</param>
    public override int PageItemCount(int pageNum)
    {
        // The first page holds 11 items and each later page 12; 35 items fill pages of 11, 12 and
        // 12.
        return pageNum == 0 ? 11 : 12;
    }

    /// <summary>
    /// 每一页数据曝光
    /// </summary>
    /// <param name="pageNum">Page number.</param>
    public override void OnPageExposure(int pageNum)
    {
 
    }


    /// <summary>
    /// Raises the dettach to user interface event.
    /// </summary>
    public override void OnDettachToUI()
    {
        base.OnDettachToUI();
        EventManager.Remove(PCBrowserEventType.OnVRRecommendDataLoaded, OnRecommendItemsLoaded);
    }


}
