/*
 * Fetches the local video list through the native proxy and shows it in pages of twelve. The
 * constructor only registers for the local-data event, so LoadData must be called to send the
 * request. OnLocalDataLoaded turns the reply into either an error or a single batch for the paging
 * base class.
 */
using System.Collections.Generic;
using cn.vr.api;

using System;


public class LocalPresenter : AbstractPagePresenter<LocalVideo>, IPresenter, LocalContract.Presenter
{

    private bool isLoading;

    //是否需要重写
    private bool isFirstPage;

    public LocalPresenter(LocalContract.View view)
    {
        mView = view;
        isLoading = false;
        isFirstPage = true;

        EventManager.Listen(PCBrowserEventType.OnVRLocalDataLoaded, OnLocalDataLoaded);
    }


    public void OnLocalDataLoaded(params System.Object[] args)
    {
        // An empty string in place of a list means no result. It is checked first because the cast
        // below would throw on a string.
        if (string.Empty.Equals(args[0]))
        {
            DoOnMainThread.Enqueue(() =>
            {
                mView.OnError(Constants.ResultCode.ERROR_NO_DATA, Constants.DEFAULT_DIR_No_Video);
            });

            return;
        }

        var datas=(List<LocalVideo>)args[0];
        if (datas == null || datas.Count==0)
        {

           
            DoOnMainThread.Enqueue(() =>
            {
                mView.OnError(Constants.ResultCode.ERROR_NO_DATA, Constants.DEFAULT_DIR_No_Video);
               
            });
          

            return;
        }

        mTotalNum = datas.Count;
        // All videos arrive in one reply, so there is never a next page and SchedulePage always
        // gets the first-page flag.
        mHasNext = false;
        SchedulePage(true, datas);

        DispatchData();
    }



    /// <summary>
    /// Call native plugin to get Local Video data.
    /// </summary>
    public override void LoadData()
    {
        if (!isLoading)
        {

            Unity2AndroidProxy.Instance.getVRLocalVideoData();


            isLoading = true;
        }
    }

    /// <summary>
    /// 根据页面序号返回每页显示的条数
    /// </summary>
    /// <param name="pageNum">Page number.</param>
    public override int PageItemCount(int pageNum)
    {
        return 12;
    }
}
