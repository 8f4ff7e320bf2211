/*
 * Requests the category navigation list through the native proxy and passes it to the view. The
 * constructor registers for the navigation event and starts the load. OnNavigationDataLoaded reads
 * the arguments sent by VRNavigationDataResolve and queues either an error or the list onto the
 * main thread.
 */
using System.Collections.Generic;
using cn.vr.api;
using caltetra;
using System;
using Wup.Jce;


public class ClassificationPresenter : IPresenter, ClassificationContract.Presenter
{

    //视图
    private ClassificationContract.View mView;
    [UnityEngine.HideInInspector]
    public bool isLoading = false;

    // 是否有更多数据
    private bool mHasNext;

    public ClassificationPresenter(ClassificationContract.View view)
    {
        mView = view;
        // Listener first, then the request, so the reply has a handler.
        EventManager.Listen(PCBrowserEventType.OnVRNavigationDataLoaded, OnNavigationDataLoaded);
        LoadData();
    }

    /// <summary>
    /// 加载分类数据
    /// </summary>
    public void LoadData()
    {
        

        if (!isLoading)
        {
            Unity2AndroidProxy.Instance.getVRNavigationData();
            isLoading = true;
        }

    }

    /// <summary>
    /// OnNavigationDataLoaded.
    /// </summary>
    /// <param name="args">Arguments.</param>
    public void OnNavigationDataLoaded(params System.Object[] args)
    {
         isLoading = false;

        int eRet = (int)args[0];
        // args is [result code, categories]. Only an empty list counts as a failure; the result
        // code is not checked.
        List<VRCategoryInfo> datas = (List<VRCategoryInfo>)args[1];
        if (datas.Count == 0)
        {
            DoOnMainThread.Enqueue(() =>
            {
                // mView is read when the queued action runs, which can be after a detach has
                // cleared it.
                if (mView != null)
                    mView.OnError(Constants.ResultCode.ERROR_NO_DATA, Constants.RequestNetworkFail);
            });
            return;
        }
        DoOnMainThread.Enqueue(() =>
        {
            if (mView != null)
                mView.OnDataLoaded(datas);
        });


    }

    //绑定
    public void OnAttachToUI()
    {
    }

    //解除绑定
    public void OnDettachToUI()
    {
        EventManager.Remove(PCBrowserEventType.OnVRNavigationDataLoaded, OnNavigationDataLoaded);

        // After detach, mView is null, and a response still queued for the main thread is dropped.
        mView = null;
    }


}
