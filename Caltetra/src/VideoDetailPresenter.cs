using System;
using System.Collections.Generic;
using cn.vr.api;
using caltetra;
using Wup.Jce;

/// <summary>
/// Video detail presenter.
/// </summary>
public class VideoDetailPresenter : BasePresenter, IPresenter,VideoDetailContract.Presenter
{

    private int mVideoId;
    private VideoDetailContract.View mView;
    private bool isLoading;


    /// <summary>
    /// Initializes a new instance of the <see cref="VideoDetailPresenter"/> class.
    /// </summary>
    /// <param name="view">View.</param>
    /// <param name="videoId">Video identifier.</param>
    public VideoDetailPresenter(VideoDetailContract.View view, int videoId)
    {
        mView = view;
        mVideoId = videoId;
        isLoading = false;
        EventManager.Listen(PCBrowserEventType.OnVRVideoDetailLoaded, OnVRVideoDetailLoaded);
      
    }


    /// <summary>
    /// 加载视频详情数据
    /// </summary>
    public void LoadVideoDetail()
    {
        if (!isLoading)
        {
            isLoading = true;

            Unity2AndroidProxy.Instance.getVRVideoDetail(mVideoId);
        }
    }



    /// <summary>
    /// OnVRVideoDetailLoaded.
    /// </summary>
    /// <param name="args">Arguments.</param>
    public void OnVRVideoDetailLoaded(params System.Object[] args)
    {
        // args is [result code, video]. A failed result shows the error page instead of a video.
        isLoading = false;
        int eRet = (int)args[0];
        VRVideo videoInfo = (VRVideo)args[1];
        if (eRet != (int)ErrorCode.EC_SUCCESS)
        {
            DoOnMainThread.Enqueue(() =>
            {
                if (mView != null)
                    mView.OnError(Constants.ResultCode.ERROR_NO_DATA, Constants.RequestNetworkFail);
            });
            return;
        }
        DoOnMainThread.Enqueue(() =>
        {
            if (mView != null)
                mView.OnVideoDetailLoaded(videoInfo);
        });
    }


    /// <summary>
    /// Raises the dettach to user interface event.
    /// </summary>
    public override void OnDettachToUI()
    {
        base.OnDettachToUI();
        EventManager.Remove(PCBrowserEventType.OnVRVideoDetailLoaded, OnVRVideoDetailLoaded);
        mView = null;
    }
}
