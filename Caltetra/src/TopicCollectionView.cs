/*
 * Shows topic collections as a paged view built on the three-panel flipping of its base class.
 * Start and OnResume each look up the network status checker and subscribe to its events, so a
 * status change runs OnResume again. OnResume disables or re-enables the panels and the
 * placeholder message for the current status, and on Wi-Fi creates the presenter once and asks it
 * for pages 0 and 1. Pages then come back through OnGetPage, which turns each topic into an item
 * and hands the list to SetPageContent. OnDestroy removes the subscription.
 */
using System.Collections.Generic;
using UnityEngine;
using caltetra;

public class TopicCollectionView : AbstractPageView<TopicCollectionContract.Presenter, VRVideoTopicInfo>, IView<IPagePresenter>, IPageView<VRVideoTopicInfo>, TopicCollectionContract.View
{
    private NetWorkStatusChecker mNetWorkStatusChecker;
    private GameObject mUICenter;    
    /// <summary>
    /// mCurrentSelectVideoIndex and varTemp are not read in this view.
    /// </summary>
    private int mCurrentSelectVideoIndex = 0;
    private int varTemp = 0;

    protected override void Start()
    {
        // base.Start collects the panel list and sets the current panel index that SetPageContent
        // and the flip methods index into.
        base.Start();
        // The same lookup is repeated in OnResume because Unity calls OnEnable, and so OnResume,
        // before Start. The null check lets whichever runs first subscribe, so the handler is
        // added only once.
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
        mUICenter = GameObject.Find("Menu").transform.Find("UICenter").gameObject;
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

    /// <summary>
    /// The checker raises this for every status change; an inactive view skips it and picks up the
    /// status on its next OnResume.
    /// </summary>
    private void NetWorkStatusChange(object sender, NetWorkStatusEventArgs e)
    {
        if (gameObject.activeSelf)
        {
            OnResume();
        }
    }

    public override void OnResume()
    {
        // The base call registers this view for page-flip input and refreshes the page counter
        // before any network-dependent work.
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

        // Only the no-network and Wi-Fi states are handled; any other status changes neither the
        // panels nor the placeholder.
        if (mNetWorkStatusChecker != null)
        {
            if (mNetWorkStatusChecker.mCurrentNetWorkStatus == mNetWorkStatusChecker.NO_NETWORK)
            {
                ActivePreCurrentNextPanel.SetDisablePreCurNext(transform);
                // The message and placeholder changes are queued onto the main thread, because
                // this method also runs from the network status event.
                DoOnMainThread.Enqueue(() =>
                {
                    OnError(Constants.ResultCode.ERROR_NO_DATA, Constants.No_Network);
                });
            }
            else if (mNetWorkStatusChecker.mCurrentNetWorkStatus == mNetWorkStatusChecker.WIFI_NETWORK)
            {
                ActivePreCurrentNextPanel.SetActivePreCurNext(transform);
                DoOnMainThread.Enqueue(delegate
                {
                    DestroyEmptyPage();
                });
            }
        }

        // Both branches do the same thing: a presenter is created once, and only while on Wi-Fi.
        // It requests the current page and the next one so that flipping forward works at once.
        if (0 < transform.childCount && transform.GetChild(0).childCount == 0 &&
            1 < transform.childCount && transform.GetChild(1).childCount == 0 &&
            2 < transform.childCount && transform.GetChild(2).childCount == 0 && mNetWorkStatusChecker != null && mNetWorkStatusChecker.mCurrentNetWorkStatus == mNetWorkStatusChecker.WIFI_NETWORK)
        {
            if (mPresenter == null)
            {
                    mPresenter = new TopicCollectionPresenter(this);
                    mPresenter.GetPageAt(0);
                    mPresenter.GetPageAt(1);
            }
        }
        else
        {
            if (mPresenter == null && mNetWorkStatusChecker != null && mNetWorkStatusChecker.mCurrentNetWorkStatus == mNetWorkStatusChecker.WIFI_NETWORK)
            {
                mPresenter = new TopicCollectionPresenter(this);
                mPresenter.GetPageAt(0);
                mPresenter.GetPageAt(1);
            }
        }
    }

    /// <summary>
    /// Pages are placed by their number relative to the current page. For example, page 1 arriving
    /// while page 0 is shown goes to the next panel and enables flipping forward.
    /// </summary>
    public override void OnGetPage(int pageNum, List<VRVideoTopicInfo> items)
    {
        List<GameObject> content = new List<GameObject>();
        foreach (VRVideoTopicInfo item in items)
        {
            GameObject topicItemObj = UIResourceLoader.getTypeImage(UIResourceType.TopicItem);
            topicItemObj.GetComponent<TopicItem>().SetData(item);
            content.Add(topicItemObj);
        }
        SetPageContent(pageNum, content);
    }

    /// <summary>
    /// Without this the checker would keep a reference to the destroyed view and call
    /// NetWorkStatusChange on it.
    /// </summary>
    protected override void OnDestroy()
    {
        UnRegisterEvent();
    }

    private void Reset(int currentVideoIndex)
    {
        // GetChild(2) throws when there are fewer than three children; it is not a null check.
        if (transform.GetChild(2) != null)
        {
            // Every item on the third child except the one at currentVideoIndex gets
            // OnVideoImagePointerExit. An index outside the range means every item gets it.
            for (int i = 0; i < transform.GetChild(2).childCount; i++)
            {
                if (i != currentVideoIndex)
                {
                    transform.GetChild(2).GetChild(i).GetComponent<TopicItem>().OnVideoImagePointerExit();
                }
            }
        }
    }
}
