/*
 * Represents one topic tile in a list. SetData stores the topic, shows a title cut to 14
 * characters with an ellipsis, and loads the full or small poster according to QualityConstant.
 * Pointer enter and exit tween the tile along local z and fade the select frame in or out; a click
 * jumps to the topic detail and reverses the hover state. Update sends one exposure to
 * TraceManager on the first frame the tile's parent is child 2 of its grandparent.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
using System;

public class TopicItem : MonoBehaviour
{
    public GameObject videoImageObj;
    public GameObject selectFrameObj;

    public Text title;

    private caltetra.VRVideoTopicInfo mTopicInfo;
    protected GameObject mErrorPage;

    private TraceManager mTraceManager;
    /// <summary>
    /// Set once the exposure is sent, so Update reports the tile at most once; InitComponent clears
    /// it at start.
    /// </summary>
    private bool mIsAlreadyTopicExposure = false;

    public void Start()
    {
        InitComponent();
    }

    private void InitComponent()
    {
        if (GameObject.Find("TraceManager") && GameObject.Find("TraceManager").GetComponent<TraceManager>() != null)
        {
            mTraceManager = GameObject.Find("TraceManager").GetComponent<TraceManager>();
            if (mTraceManager == null)
            {
                Debug.LogError("Can Not Find TraceManager");
            }
        }
        mIsAlreadyTopicExposure = false;
    }

    public void SetData(caltetra.VRVideoTopicInfo topicInfo)
    {
        mTopicInfo = topicInfo;

        string shownTitle = topicInfo.sName;
        // For a 20-character name, the title shows the first 14 characters and the ellipsis; names
        // of 14 or fewer characters are shown whole.
        if (shownTitle.Length > 14)
        {
            shownTitle = topicInfo.sName.Substring(0, 14) + "...";
        }
        title.text = shownTitle;

        // The two checks are separate ifs, so a quality value other than these two loads no image.
        if (QualityConstant.TOPIC_THUNMNAIL_QUALITY == QualityConstant.ThunmnailQuality.THUNMNAIL_QUA_HEIGHT)
        {
            ImageLoader.Load(topicInfo.sPosterUrl).OnlineThumbnailIntoImage(videoImageObj.GetComponent<Image>());
        }
        if (QualityConstant.TOPIC_THUNMNAIL_QUALITY == QualityConstant.ThunmnailQuality.THUNMNAIL_QUA_LOW)
        {
            ImageLoader.Load(topicInfo.sPosterSmUrl).OnlineThumbnailIntoImage(videoImageObj.GetComponent<Image>());
        }
    }

    private void Update()
    {
        if (IsInCurrentPage()&&!mIsAlreadyTopicExposure)
        {
            mTraceManager.TopicExposure(mTopicInfo.iId,mTopicInfo.sName);
            mIsAlreadyTopicExposure = true;
        }
    }

    private bool IsInCurrentPage()
    {
        bool inPage = false;
        // The tile counts as on the current page when its parent is the grandparent's child at
        // index 2.
        if (transform.parent!=null && transform.parent.parent!=null && transform.parent.parent.GetChild(2) == transform.parent)
        {
            inPage = true;
        }
        return inPage;
    }

    public void OnDetailButtonClick()
    {
        if (mTopicInfo != null)
        {
            JumpUtil.Instance.Go2TopicDetail(mTopicInfo);
            // Reversing the hover animation after the jump keeps the tile from staying raised and
            // highlighted.
            OnVideoImagePointerExit();
        }
    }

    public void OnVideoImagePointerEnter()
    {
        float animationDuration = 0.4f;

        transform.DOLocalMoveZ(-150, animationDuration);

        // The tween starts from a fixed 0 rather than the frame's current alpha, so entering
        // during an exit fade snaps the frame to transparent before it fades in again.
        DOTween.To(() => 0.0f,
            (alpha) =>
            {
                selectFrameObj.GetComponent<CanvasGroup>().alpha = alpha;
            }, 1.0f, animationDuration).OnComplete(() =>
            {
            });
    }

    public void OnVideoImagePointerExit()
    {
        float animationDuration = 0.4f;

        transform.DOLocalMoveZ(0, animationDuration);

        // Likewise starts from a fixed 1, fading the frame out over the same 0.4 s as the move
        // back to z 0.
        DOTween.To(() => 1.0f,
            (alpha) =>
            {
                selectFrameObj.GetComponent<CanvasGroup>().alpha = alpha;
            }, 0.0f, animationDuration).OnComplete(() =>
            {
            });
    }

    /// <summary>
    /// Besides the jump, also reports the click to TraceManager when one was found.
    /// </summary>
    public void OnVideoImageClick()
    {
        if (mTopicInfo != null)
        {
            JumpUtil.Instance.Go2TopicDetail(mTopicInfo);
            OnVideoImagePointerExit();
        }

        if (mTraceManager != null)
        {
            mTraceManager.TopicClick(mTopicInfo.iId,mTopicInfo.sName);
        }

    }

    /// <summary>
    /// Only ERROR_NO_DATA builds a page, replacing any earlier one, with the message as its text.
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
    /// Asks Unity to free assets no longer referenced once the tile is destroyed.
    /// </summary>
    private void OnDestroy()
    {
        Resources.UnloadUnusedAssets();
    }
}
