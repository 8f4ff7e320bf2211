using System;
using System.Collections.Generic;
using cn.vr.api;
using caltetra;
using Wup.Jce;


/// <summary>
/// Topic collection presenter.
/// </summary>
public class TopicCollectionPresenter : AbstractPagePresenter<VRVideoTopicInfo>, IPresenter, TopicCollectionContract.Presenter
{

    /// <summary>
    /// Shows topics in pages of 9.
    /// </summary>
    private bool isLoading;

    private bool isFirstPage;

    private List<int> exposureVideoTopicIds = new List<int>();


    /// <summary>
    /// Initializes a new instance of the <see cref="TopicCollectionPresenter"/> class.
    /// </summary>
    /// <param name="view">View.</param>
    public TopicCollectionPresenter(TopicCollectionContract.View view)
    {
        //接收View的引用
        mView = view;
        isLoading = false;
        isFirstPage = true;
        EventManager.Listen(PCBrowserEventType.OnVRTopicDataLoaded, OnVRTopicDataLoaded);
    }


    /// <summary>
    /// Call native plugin to get topic data .
    /// </summary>
    public override void LoadData()
    {
        if (!isLoading)
        {
            isLoading = true;
            // Always requests from offset 0. Every response is scheduled as a first page, so it
            // replaces what was there before.
            Unity2AndroidProxy.Instance.getVRTopicData(0);
        }

    }

    public void OnVRTopicDataLoaded(params System.Object[] args)
    {
        // The array is positional: [0] result code, [1] has-next, [2] first-page flag, [3] total,
        // [4] topics. The resolver always sends false at [2].
        isLoading = false;
        int eRet = (int)args[0];//获取返回int码
        mHasNext = (bool)args[1];
        isFirstPage = (bool)args[2];
        mTotalNum = (int)args[3];
        // This forces isFirstPage to true whatever the event carried.
        if (!isFirstPage)
        {
            isFirstPage = true;
        }

        List<VRVideoTopicInfo> vTopicInfo = (List<VRVideoTopicInfo>)args[4];
                        
        SchedulePage(isFirstPage, vTopicInfo);
        DispatchData();
    }

    /// <summary>
    /// 根据页面序号返回每页显示的条数
    /// </summary>
    /// <param name="pageNum">Page number.</param>
    public override int PageItemCount(int pageNum)
    {
        return 9;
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
        EventManager.Remove(PCBrowserEventType.OnVRTopicDataLoaded, OnVRTopicDataLoaded);
    }
}
