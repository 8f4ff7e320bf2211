/*
 * Shows one topic's header info and its videos, fetched through the native proxy. LoadTopicInfo
 * and LoadData send separate requests, and their replies arrive as two events registered in the
 * constructor. The topic info goes straight to the view. Video replies are either paged as they
 * come, or, when sniff videos are not shown, collected as self-built videos across every page.
 * UpdateSelfSupportVideo then publishes that list once and also refreshes the header count.
 * isLoading allows one video request at a time.
 */
using System;
using System.Collections.Generic;
using cn.vr.api;
using caltetra;
using Wup.Jce;

/// <summary>
/// Topic detail presenter.
/// </summary>
public class TopicDetailPresenter : AbstractPagePresenter<VRVideo>, IPresenter, TopicDetailContract.Presenter
{

    private int mTopicId;
    private bool isLoading;

    private bool isFirstPage;

    private List<VRVideo> allSelfSupportVRVideoList;//自建视频列表

    private List<int> exposureVideoIds = new List<int>();

    /// <summary>
    /// The page size.
    /// </summary>
    private int pageSize = 240;

    /// <summary>
    /// Initializes a new instance of the <see cref="TopicDetailPresenter"/> class.
    /// </summary>
    /// <param name="view">View.</param>
    /// <param name="topicId">Topic identifier.</param>
    public TopicDetailPresenter(TopicDetailContract.View view, int topicId)
    {
        // Nothing is requested here; the caller starts the loads with LoadTopicInfo and LoadData.
        mView = view;
        this.mTopicId = topicId;
        this.isLoading = false;
        this.isFirstPage = true;
        allSelfSupportVRVideoList = new List<VRVideo>();
        EventManager.Listen(PCBrowserEventType.OnVRTopicInfoDataLoaded, OnVRTopicInfoLoaded);
        EventManager.Listen(PCBrowserEventType.OnVRVideoByTopicDataLoaded, OnVRVideoByTopicDataLoaded);
    }


    /// <summary>
    /// 加载专题详情数据
    /// </summary>
    public void LoadTopicInfo()
    {
        // Not guarded by isLoading, so it can run alongside a video request.
        Unity2AndroidProxy.Instance.getVRTopicInfoData(mTopicId);
    }

    /// <summary>
    /// Call native plugin .
    /// </summary>
    public override void LoadData()
    {
        if (!isLoading)
        {
            // The flag is set before the call. Every request sends the same topic and page size
            // plus the current first-page flag.
            isLoading = true;

            Unity2AndroidProxy.Instance.getVRVideoByTopicData(mTopicId, pageSize, isFirstPage);
        }
    }

    /// <summary>
    /// OnVRTopicInfoLoaded.
    /// </summary>
    /// <param name="args">Arguments.</param>
    public void OnVRTopicInfoLoaded(params System.Object[] args)
    {
        // args is [result code, topic info]; the code is not checked and the info goes to the view
        // as is.
        int eRet = (int)args[0];
        VRVideoTopicInfo topicInfo = (VRVideoTopicInfo)args[1];

        DoOnMainThread.Enqueue(() =>
        {
            ((TopicDetailContract.View)mView).OnVRTopicInfoLoaded(topicInfo);
        });

    }

    /// <summary>
    /// OnVRVideoByTopicDataLoaded.
    /// </summary>
    /// <param name="args">Arguments.</param>
    public void OnVRVideoByTopicDataLoaded(params System.Object[] args)
    {
        
		// Video args are [result code, has-next, first-page, total, videos]. This path keeps only
		// self-built videos and requests again while the server reports more. isFirstPage stays
		// true throughout, so each follow-up request is sent with it set.
		if (!SniffConstant.SHOWING_SNIFF_VIDEO)
        {
            isLoading = false;
            int eRet = (int)args[0];
            mHasNext = (bool)args[1];
            List<VRVideo> vVideoInfo = (List<VRVideo>)args[4];
            for (int i = 0; i < vVideoInfo.Count; i++)
            {
                if (vVideoInfo[i].eVideoType == (int)cn.vr.api.EVideoType.EVIDEOTYPE_VIDEO_SELF)
                {
                    //自建视频
                    allSelfSupportVRVideoList.Add(vVideoInfo[i]);
                }
            }
            DoOnMainThread.Enqueue(() =>
            {
                mView.ShowLoading();
            });
            // ShowLoading was queued for every page; HideLoading is queued only after the last
            // page, once the list is published.
            if (mHasNext)
            {
                LoadData();
            }
            else {

                UpdateSelfSupportVideo();
                DoOnMainThread.Enqueue(() =>
                {
                    mView.HideLoading();
                });
            }
        }
        else {

            isLoading = false;
            int eRet = (int)args[0];
            mHasNext = (bool)args[1];
            // On this path the total comes from the reply; the filtering path counts its collected
            // list instead.
            mTotalNum = (int)args[3];
            List<VRVideo> vVideoInfo = (List<VRVideo>)args[4];            
            // An empty page ends with the No_Video error, and nothing is scheduled.
            if (vVideoInfo.Count == 0)
            {
                DoOnMainThread.Enqueue(() =>
                                        {
                    mView.OnError(Constants.ResultCode.ERROR_NO_DATA, Constants.No_Video);
                });
                return;
            }

            // Only the first delivered page passes true to SchedulePage.
            SchedulePage(isFirstPage, vVideoInfo);
            if (isFirstPage) {
                isFirstPage = false;
            }
            DispatchData();

        }
    }

    /// <summary>
    /// 更新自建视频
    /// </summary>
    private void UpdateSelfSupportVideo()
    {
        // The header is given the self-built count even when it is zero.
        mTotalNum = allSelfSupportVRVideoList.Count;
        // The header refresh goes through the main-thread queue, as the event may arrive on
        // another thread.
        DoOnMainThread.Enqueue(() => { if (mView != null) { (mView as TopicDetailView).RefreshTopicHeaderInfo(mTotalNum); } });
        // With no self-built videos, the error goes to the TopicDetailPanel on the view's parent
        // transform, and nothing is scheduled.
        if (mTotalNum == 0)
        {
            if (mView != null)
                DoOnMainThread.Enqueue(() =>
                {
                    (mView as TopicDetailView).transform.parent.GetComponent<TopicDetailPanel>().OnError(Constants.ResultCode.ERROR_NO_DATA, Constants.No_Video);
                });
            return;
        }
        SchedulePage(isFirstPage, allSelfSupportVRVideoList);
        if (isFirstPage)
        {
            isFirstPage = false;
        }
        DispatchData();

    }

    /// <summary>
    /// 根据页面序号返回每页显示的条数
    /// </summary>
    /// <param name="pageNum">Page number.</param>
    public override int PageItemCount(int pageNum)
    {
        // The first page holds 9 items and later pages 12; 30 videos give pages of 9, 12 and 9.
        return pageNum == 0 ? 9 : 12;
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
        // Both listeners are removed, after the base detach.
        base.OnDettachToUI();
        EventManager.Remove(PCBrowserEventType.OnVRTopicInfoDataLoaded, OnVRTopicInfoLoaded);
        EventManager.Remove(PCBrowserEventType.OnVRVideoByTopicDataLoaded, OnVRVideoByTopicDataLoaded);
    }
}
