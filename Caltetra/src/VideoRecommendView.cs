/*
 * Shows recommendation pages that follow the network status. With no network the page slots are
 * disabled and an error message is queued. On Wi-Fi the slots are re-enabled, the message is
 * removed and, if no presenter exists yet, one is created and asked for its data and for pages 0
 * and 1. Delivered items are decoded by type into video or topic entries before they are placed in
 * a page slot.
 */
using System.Collections.Generic;
using UnityEngine;
using caltetra;

public class VideoRecommendView : AbstractPageView<RecommendContract.Presenter, VRVideoRecommendItem>, IView<IPagePresenter>, IPageView<VRVideoRecommendItem>, RecommendContract.View
{
    private NetWorkStatusChecker mNetWorkStatusChecker;
    protected override void Start()
    {
        base.Start();
        // OnEnable's OnResume normally runs before Start, so the checker is usually already set;
        // this covers an earlier lookup that failed.
        if (mNetWorkStatusChecker == null)
        {
            if (GameObject.Find("RunTime") && GameObject.Find("RunTime").GetComponent<NetWorkStatusChecker>())
            {
                mNetWorkStatusChecker = GameObject.Find("RunTime").GetComponent<NetWorkStatusChecker>();
                RegisterEvent();
            }
            else
            {
                Debug.LogError("Can Not Find NetWorkStatusChecker");
            }
        }
        PanelTransparent.SetTransparent(transform);
    }

    private void RegisterEvent()
    {
        mNetWorkStatusChecker.netWorkStatusEventHandler += NetWorkStatusChange;
    }

    private void UnRegisterEvent()
    {
        if (mNetWorkStatusChecker != null)
        {
            mNetWorkStatusChecker.netWorkStatusEventHandler -= NetWorkStatusChange;
        }
    }

    private void NetWorkStatusChange(object sender, NetWorkStatusEventArgs e)
    {
        // Status changes refresh the view only while its own active flag is set.
        if (gameObject.activeSelf)
        {
            OnResume();
        }
    }

    public override void OnResume()
    {
        base.OnResume();

        if (mNetWorkStatusChecker == null)
        {
            if (GameObject.Find("RunTime") && GameObject.Find("RunTime").GetComponent<NetWorkStatusChecker>())
            {
                mNetWorkStatusChecker = GameObject.Find("RunTime").GetComponent<NetWorkStatusChecker>();
                RegisterEvent();
            }
            else
            {
                Debug.LogError("Can Not Find NetWorkStatusChecker");
            }
        }

        // Status values other than NO_NETWORK and WIFI_NETWORK leave the slots and message as they
        // are, and no presenter is created for them.
        if (mNetWorkStatusChecker != null)
        {
            if(mNetWorkStatusChecker.mCurrentNetWorkStatus == mNetWorkStatusChecker.NO_NETWORK)
            {
                ActivePreCurrentNextPanel.SetDisablePreCurNext(transform);
                // The error and its removal are queued through DoOnMainThread rather than run
                // here.
                DoOnMainThread.Enqueue(() =>
                {
                    OnError(Constants.ResultCode.ERROR_NO_DATA, Constants.No_Network);
                });
            } else if(mNetWorkStatusChecker.mCurrentNetWorkStatus == mNetWorkStatusChecker.WIFI_NETWORK)
            {
                ActivePreCurrentNextPanel.SetActivePreCurNext(transform);
                DoOnMainThread.Enqueue(delegate
                {
                    DestroyEmptyPage();
                });
            }
        }

        // The presenter is created once, on the first resume that sees Wi-Fi, whether or not the
        // first three children are empty.
        if (0 < transform.childCount && transform.GetChild(0).childCount == 0 &&
            1 < transform.childCount && transform.GetChild(1).childCount == 0 &&
            2 < transform.childCount && transform.GetChild(2).childCount == 0 && mNetWorkStatusChecker != null && mNetWorkStatusChecker.mCurrentNetWorkStatus == mNetWorkStatusChecker.WIFI_NETWORK)
        {
            if (mPresenter == null)
            {
                    mPresenter = new RecommendPresenter(this);
                    mPresenter.LoadData();
                    // Pages 0 and 1 are requested so the current and next slots fill.
                    mPresenter.GetPageAt(0);
                    mPresenter.GetPageAt(1);
            }
        }
        else
        {
            if (mPresenter == null && mNetWorkStatusChecker != null && mNetWorkStatusChecker.mCurrentNetWorkStatus == mNetWorkStatusChecker.WIFI_NETWORK)
            {
                mPresenter = new RecommendPresenter(this);
                mPresenter.LoadData();
                mPresenter.GetPageAt(0);
                mPresenter.GetPageAt(1);
            }
        }
    }

    public override void OnGetPage(int pageNum, List<VRVideoRecommendItem> items)
    {
        List<GameObject> content = new List<GameObject>();
        for (int i = 0; i < items.Count; i++)
        {
            GameObject itemObject = null;
            // Item types other than video and topic leave itemObject null, and the null is still added to
            // the content list.
            switch (items[i].head.eType)
            {
                case VRCStruType.VRVideo:
                    VRVideo video = new VRVideo();
                    // The body is decoded into the struct that matches head.eType before the item
                    // object is built from it.
                    JceUtils.CreateResp2JceStruct(video, items[i].body);
                    itemObject = UIResourceLoader.getTypeImage(UIResourceType.VideoItem);
                    itemObject.GetComponent<VideoItem>().SetData(video);
                    break;
                case VRCStruType.VRVideoTopic:
                    VRVideoTopicInfo topic = new VRVideoTopicInfo();
                    JceUtils.CreateResp2JceStruct(topic, items[i].body);
                    itemObject = UIResourceLoader.getTypeImage(UIResourceType.TopicItem);
                     itemObject.GetComponent<TopicItem>().SetData(topic);
                    break;
            }
            content.Add(itemObject);
        }
        SetPageContent(pageNum, content);
        PanelChildTitleActive.SetTitleActive(transform);
    }

    protected override void OnDestroy()
    {
        // Unsubscribes so the checker stops calling into a destroyed view.
        UnRegisterEvent();
    }
}
