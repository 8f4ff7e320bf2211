/*
 * Loads one video category page by page through the native proxy and hands the results to the
 * paging base class. LoadData sends the category, the first-page flag, the page size and the
 * context bytes from the latest reply. OnClassificationDataLoaded receives each reply as an event
 * and ignores replies for other categories. When sniff videos are not shown, it keeps requesting
 * until the last page and then publishes only the self-built videos, through
 * UpdateSelfSupportVideo. Otherwise it shows each page as it arrives. isLoading lets only one
 * request be in flight at a time.
 */
using System;
using System.Collections.Generic;
using cn.vr.api;
using Wup.Jce;
using caltetra;

public class ClassificContPresenter : AbstractPagePresenter<VRVideo>, IPresenter, ClassificContContract.Presenter
{

    /// <summary>
    /// Set after each request and cleared at the start of each reply, so LoadData sends at most one
    /// request until a reply arrives.
    /// </summary>
    private bool isLoading = false;

    //类型ID
    public int mCateId;

    //自建视频列表
    private List<VRVideo> allSelfSupportVRVideoList;

    //上下文数据
    private List<byte> vContextData;

    private List<int> exposureVideoIds = new List<int>();

    /// <summary>
    /// True until the first page has been handed to SchedulePage; it is also sent with every
    /// request.
    /// </summary>
    private bool isFirstPage;

    /// <summary>
    /// The page size.
    /// </summary>
    private int pageSize = 24000;


    /// <summary>
    /// The listener is registered before the first request, so the reply has a handler; the context
    /// bytes start empty.
    /// </summary>
    public ClassificContPresenter(ClassificContContract.View view, int mClassifyId)
    {
        mView = view;
        this.mCateId = mClassifyId;
        isFirstPage = true;
        vContextData = new List<byte>();
        allSelfSupportVRVideoList = new List<VRVideo>();
        EventManager.Listen(PCBrowserEventType.OnVRClassificationDataLoaded, OnClassificationDataLoaded);
        LoadData();
    }

    /// <summary>
    /// Sends vContextData, which each reply replaces, so every request carries the context bytes
    /// from the latest reply.
    /// </summary>
    public override void LoadData()
    {
        if (!isLoading)
        {

            Unity2AndroidProxy.Instance.getVRClassificationData(mCateId, isFirstPage, pageSize, vContextData);
            isLoading = true;
        }

    }

    /// <summary>
    /// Only the ID changes. The collected self-built list, the context bytes and the first-page
    /// flag are kept. A reply still in flight for the old ID keeps isLoading set and is then
    /// dropped by the handler's category check.
    /// </summary>
    public void SetCateId(int mCate)
    {
        mCateId = mCate;
    }

    /// <summary>
    /// OnClassificationDataLoaded.
    /// </summary>
    /// <param name="args">Arguments.</param>
    public void OnClassificationDataLoaded(params System.Object[] args)
    {
        
		// args follow VRClassificationDataResolve: result code, category, has-next, first-page,
		// total, videos, context bytes.
		if (!SniffConstant.SHOWING_SNIFF_VIDEO)
        {
            // Cleared before the category check, so a reply for another category also frees the
            // next request.
            isLoading = false;//表示一次请求完毕，可进行下一次请求
            int eRet = (int)args[0];
            int cateId = (int)args[1];

            if (cateId != mCateId)
                return;

            mHasNext = (bool)args[2];
            int cateId1 = (int)args[1];
            if (mCateId != cateId1)
                return;
            List<VRVideo> vVideoInfo = (List<VRVideo>)args[5];
            // Stored before the empty-page check, so the next request always uses the newest
            // context bytes.
            vContextData = (List<byte>)args[6];
            // An empty page reports an error and stops paging, unless earlier pages already
            // collected videos: then it ends paging like a last page.
            if (vVideoInfo.Count == 0 && allSelfSupportVRVideoList.Count == 0)
            {
                DoOnMainThread.Enqueue(() =>
                {
                    mView.OnError(Constants.ResultCode.ERROR_NO_DATA, Constants.RequestNetworkFail);
                });
                return;
            }
            // ShowLoading is queued for every page in this loop; HideLoading is queued only after
            // the last page.
            DoOnMainThread.Enqueue(() =>
            {
                mView.ShowLoading();
            });

            for (int i = 0; i < vVideoInfo.Count; i++)
            {
                // Only self-built videos are kept; other types never reach the view on this path.
                if (vVideoInfo[i].eVideoType == (int)cn.vr.api.EVideoType.EVIDEOTYPE_VIDEO_SELF)
                {
                    //自建视频
                    allSelfSupportVRVideoList.Add(vVideoInfo[i]);
                }
            }


            // Paging continues while the server reports more and the page was not empty.
            // isFirstPage is still true here, so each follow-up request is sent with it set.
            // Example: a page of 10 videos (4 self-built, has-next) and then a page of 6 (2
            // self-built, last) give 6 items in UpdateSelfSupportVideo.
            if (mHasNext && vVideoInfo.Count > 0)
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

            isLoading = false;//表示一次请求完毕，可进行下一次请求
            int eRet = (int)args[0];
            int cateId = (int)args[1];

            if (cateId != mCateId)
                return;

            mHasNext = (bool)args[2];
            // On this path the total comes from the reply; the filtering path counts its collected
            // list instead.
            mTotalNum = (int)args[4];

            int cateId1 = (int)args[1];
            if (mCateId != cateId1)
                return;
            List<VRVideo> vVideoInfo = (List<VRVideo>)args[5];
            vContextData = (List<byte>)args[6];
            if (vVideoInfo.Count == 0)
            {
                DoOnMainThread.Enqueue(() =>
                {
                    mView.OnError(Constants.ResultCode.ERROR_NO_DATA, Constants.RequestNetworkFail);
                });
                return;
            }
            // Only the first delivered page passes true to SchedulePage; later pages pass false.
            SchedulePage(isFirstPage, vVideoInfo);
            if (isFirstPage)
            {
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
        // The total is the number of self-built videos collected over all pages, not the server's
        // total.
        mTotalNum = allSelfSupportVRVideoList.Count;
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
        // Twelve items on every page, whatever the page number.
        return 12;
    }
	
	/// <summary>
	/// 每一页数据曝光
	/// </summary>
    public override void OnPageExposure(int pageNum)
    {
      
    }

    /// <summary>
    /// Raises the dettach to user interface event.
    /// </summary>
    public override void OnDettachToUI()
    {
        base.OnDettachToUI();
        // Removed after the base detach, so this presenter stops handling classification replies.
        EventManager.Remove(PCBrowserEventType.OnVRClassificationDataLoaded, OnClassificationDataLoaded);
    }



}
