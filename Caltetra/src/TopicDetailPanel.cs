/*
 * Drives the topic detail panel. On Start it reads the topic from the jump arguments, either a
 * full VRVideoTopicInfo or only an id, and hands it to the TopicDetailView content; it also
 * reports an exposure to TraceManager when one exists in the scene. It subscribes to the
 * NetWorkStatusChecker on the RunTime object: no network hides the first child and queues an empty
 * page with the no-network message, and Wi-Fi shows the child again and queues removal of that
 * page. OnResume and OnPause are forwarded to the content, and OnDestroy unsubscribes the network
 * handler.
 */
using System;
using DG.Tweening;
using caltetra;
using UnityEngine;
using UnityEngine.UI;

public class TopicDetailPanel : UIPanel
{
    /// <summary>
    /// Content view that receives the topic in Start and the OnResume and OnPause calls.
    /// </summary>
    public TopicDetailView mContent;
    public GameObject mBackButton;
    /// <summary>
    /// Id of the shown topic, taken in Start from the topic info or the bare id; OnResume and
    /// GetExitType report it.
    /// </summary>
    private int mTopicId = 0;

    /// <summary>
    /// Empty page built by OnError and destroyed by DestroyEmptyPage; OnError destroys the old one
    /// first, so at most one is kept.
    /// </summary>
    protected GameObject mErrorPage;
    private NetWorkStatusChecker mNetWorkStatusChecker;
    private GameObject mUICenter;
    private TraceManager mTraceManager;
    private int mCurrentSelectVideoIndex = 0;

    void Start()
    {
        // The subscription is made only when the RunTime object carries the checker component.
        if (GameObject.Find("RunTime") && GameObject.Find("RunTime").GetComponent<NetWorkStatusChecker>())
        {
            mNetWorkStatusChecker = GameObject.Find("RunTime").GetComponent<NetWorkStatusChecker>();
            RegisterEvent();
        }
        else
        {
            Debug.LogError("Can Not Find NetWorkStatusChecker");
        }


        // Only the no-network and Wi-Fi states change the view; any other status leaves the first
        // child as it is.
        if (mNetWorkStatusChecker.mCurrentNetWorkStatus == mNetWorkStatusChecker.NO_NETWORK)
        {
            // Hiding child 0 removes the main content from view, while the empty page, which is
            // parented to the panel itself, stays visible.
            transform.GetChild(0).gameObject.SetActive(false);

            // Queued on DoOnMainThread, the same path NetWorkStatusChange uses to build the page.
            DoOnMainThread.Enqueue(() =>
            {
                OnError(Constants.ResultCode.ERROR_NO_DATA, Constants.No_Network);
            });
        }
        else if (mNetWorkStatusChecker.mCurrentNetWorkStatus == mNetWorkStatusChecker.WIFI_NETWORK)
        {
            transform.GetChild(0).gameObject.SetActive(true);

            DoOnMainThread.Enqueue(() =>
            {
                DestroyEmptyPage();
            });
        }

        // A full topic info takes precedence. Without it the content is set up from the id alone,
        // and the exposure below is sent with an empty name.
        caltetra.VRVideoTopicInfo tempTopicInfo = GetJumpArgs().Get<caltetra.VRVideoTopicInfo>(JumpUtil.KEY_TOPIC_INFO);
        int tempTopicId = GetJumpArgs().Get<int>(JumpUtil.KEY_TOPIC_ID);

        mContent.gameObject.SetActive(true);
        if (tempTopicInfo != null)
        {
            mContent.Setup(tempTopicInfo);
            mTopicId = tempTopicInfo.iId;
        }
        else
        {
            mContent.Setup(tempTopicId);
            mTopicId = tempTopicId;
        }

        mUICenter = GameObject.Find("Menu").transform.Find("UICenter").gameObject;

        // TraceManager is optional; when it is absent, no exposure is reported.
        if (GameObject.Find("TraceManager") && GameObject.Find("TraceManager").GetComponent<TraceManager>() != null)
        {
            mTraceManager = GameObject.Find("TraceManager").GetComponent<TraceManager>();
            if (mTraceManager == null)
            {
                Debug.LogError("Can Not Find TraceManager");
            }
        }

        if (mTraceManager != null)
        {
            mTraceManager.TopicDetailExposure(mTopicId, tempTopicInfo != null ? tempTopicInfo.sName : string.Empty);
        }
    }

    private void RegisterEvent()
    {
        mNetWorkStatusChecker.netWorkStatusEventHandler += NetWorkStatusChange;
    }

    private void UnRegisterEvent()
    {
        mNetWorkStatusChecker.netWorkStatusEventHandler -= NetWorkStatusChange;
    }

    /// <summary>
    /// Ignored while the panel's own object is inactive, so a hidden panel creates no error pages.
    /// </summary>
    private void NetWorkStatusChange(object sender, NetWorkStatusEventArgs e)
    {
        if (gameObject.activeSelf)
        {
            if (mNetWorkStatusChecker.mCurrentNetWorkStatus == mNetWorkStatusChecker.NO_NETWORK)
            {
                transform.GetChild(0).gameObject.SetActive(false);

                DoOnMainThread.Enqueue(() =>
                {
                    OnError(Constants.ResultCode.ERROR_NO_DATA, Constants.No_Network);
                });

                return;
            }
            else if (mNetWorkStatusChecker.mCurrentNetWorkStatus == mNetWorkStatusChecker.WIFI_NETWORK)
            {
                transform.GetChild(0).gameObject.SetActive(true);

                DoOnMainThread.Enqueue(() =>
                {
                    DestroyEmptyPage();
                });
            }
        }
    }

    public override void OnResume()
    {
        base.OnResume();
        // Reports the exposure to the Android side on every resume, not only the first one.
        Unity2AndroidProxy.videoTopicDetailExposure(mTopicId);

        mContent.OnResume();
    }

    public override void OnPause()
    {
        base.OnPause();
        mContent.OnPause();
    }

    /// <summary>
    /// Tells the exit handling that this is a topic detail panel and which topic it showed.
    /// </summary>
    public override void GetExitType(out int type, out int value)
    {
        type = Unity2AndroidConstant.TYPE_PANEL_TOPIC_DETAIL;
        value = mTopicId;
    }

    /// <summary>
    /// Tweens the back button to local z -40 over 0.4 s; BackButtonDown moves it back to 0 over the
    /// same time.
    /// </summary>
    public void BackButtonUp()
    {
        if (mBackButton != null)
        {
            mBackButton.transform.DOLocalMoveZ(-40, 0.4f);
        }
    }

    public void BackButtonDown()
    {
        if (mBackButton != null)
        {
            mBackButton.transform.DOLocalMoveZ(0, 0.4f);
        }
    }

    /// <summary>
    /// Only ERROR_NO_DATA is handled, and other codes do nothing. The previous page is destroyed
    /// first, so repeated calls leave a single page. The new page comes from UIResourceLoader, is
    /// parented to the panel with unit scale and no rotation, receives the message and is laid out
    /// again.
    /// </summary>
    public void OnError(int errorCode, String msg)
    {
        if (errorCode == Constants.ResultCode.ERROR_NO_DATA)
        {
            Destroy(mErrorPage);
            mErrorPage = UIResourceLoader.getTypeImage(UIResourceType.EmptyPage);
            mErrorPage.transform.SetParent(transform);
            mErrorPage.transform.localScale = Vector3.one;
            mErrorPage.transform.localEulerAngles = Vector3.zero;
            mErrorPage.GetComponent<Text>().text = msg;
            mErrorPage.GetComponent<UIItem>().Relayout();
        }
    }

    public void DestroyEmptyPage()
    {
        if (mErrorPage != null)
        {
            Destroy(mErrorPage);
        }
    }

    /// <summary>
    /// Besides unsubscribing, asks Unity to free assets that nothing references any more.
    /// </summary>
    private void OnDestroy()
    {
        UnRegisterEvent();
        Resources.UnloadUnusedAssets();
    }

    /// <summary>
    /// Plays the pointer-exit animation on every VideoItem under child 2 of child 0, except the one
    /// at currentVideoIndex. When a TopicHeader sits in that list, it is treated as child 0, so the
    /// loop starts at 1 and the kept item shifts by one. For example, with currentVideoIndex 2,
    /// children 1, 2, 4 and onward are reset and child 3 is kept.
    /// </summary>
    private void Reset(int currentVideoIndex)
    {
        if (transform.GetChild(0).GetChild(2).GetComponentInChildren<TopicHeader>() == null)
        {
            if (transform.GetChild(0).GetChild(2) != null)
            {
                for (int i = 0; i < transform.GetChild(0).GetChild(2).childCount; i++)
                {
                    if (i != currentVideoIndex)
                    {
                        transform.GetChild(0).GetChild(2).GetChild(i).GetComponent<VideoItem>().OnVideoImagePointerExit();
                    }
                }
            }
        }
        else
        {
            if (transform.GetChild(0).GetChild(2) != null)
            {
                for (int i = 1; i < transform.GetChild(0).GetChild(2).childCount; i++)
                {
                    if (i != currentVideoIndex + 1)
                    {
                        transform.GetChild(0).GetChild(2).GetChild(i).GetComponent<VideoItem>().OnVideoImagePointerExit();
                    }
                }
            }
        }
    }
}
