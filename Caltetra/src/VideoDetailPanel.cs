/*
 * Shows the detail page of one online video and acts as the View of a VideoDetailContract
 * presenter. Start either takes a full VRVideo from the jump arguments and fills the view at once,
 * or, given only an id, creates a VideoDetailPresenter. OnResume asks that presenter to load, and
 * it answers through OnVideoDetailLoaded. Network events hide the content and show a no-network
 * page, or restore the content on Wi-Fi, and OnDestroy unsubscribes. Playing starts only on Wi-Fi,
 * and in 2D mode Backspace and Return trigger back and play.
 */
using UnityEngine;
using caltetra;
using UnityEngine.UI;
using DG.Tweening;

public class VideoDetailPanel : UIPanel, IView<VideoDetailContract.Presenter>, VideoDetailContract.View
{
	public Image mPreview;
	public GameObject mPlayButton;
	public GameObject mBackButton;

	public Text mTitle;
	public Text mIntroduce;

	public Text mDuration;
	public Text mPlayCount;
	public Text mLikeCount;

	/// <summary>
	/// Null until the jump arguments or the presenter supply it; OnResume and OnPlayButtonClick
	/// test it to know whether the detail has loaded.
	/// </summary>
	private VRVideo mVideoDetail;
	/// <summary>
	/// Id sent to TraceManager and returned by GetExitType; it is known even before the detail
	/// loads.
	/// </summary>
	int mVideoId;

	/// <summary>
	/// Display copies of the name and introduction after InitView truncates them.
	/// </summary>
	string showTitle = string.Empty;
	string showIntroduce = string.Empty;

	/// <summary>
	/// Created only when Start receives a bare id. When a full VRVideo was passed, it stays null
	/// and OnResume never calls it.
	/// </summary>
	private VideoDetailContract.Presenter mPresenter;

	protected GameObject mErrorPage;

	private NetWorkStatusChecker mNetWorkStatusChecker;

	private TraceManager mTraceManager;

	void Start ()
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

        // Without a checker, the content's visibility is left unchanged.
        if (mNetWorkStatusChecker != null)
        {
            if (mNetWorkStatusChecker.mCurrentNetWorkStatus == mNetWorkStatusChecker.NO_NETWORK)
            {
                transform.GetChild(0).gameObject.SetActive(false);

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
        }
        
	    mVideoDetail = GetJumpArgs().Get<VRVideo>(JumpUtil.KEY_VIDOE_DETAIL);
	    int tempId = GetJumpArgs().Get<int>(JumpUtil.KEY_VIDOE_ID);

	    // A passed VRVideo is shown immediately; otherwise InitView runs later from
	    // OnVideoDetailLoaded.
	    if (mVideoDetail != null)
	    {
	        mVideoId = mVideoDetail.iId;
	        InitView();
	    }
	    else
	    {
	        mVideoId = tempId;
	        mPresenter = new VideoDetailPresenter(this, mVideoId);
	    }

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
           // When only the id was passed, the exposure goes out with an empty name because the
           // detail has not loaded yet.
           mTraceManager.OnlineVideoDetailExposure(mVideoId, mVideoDetail != null ? mVideoDetail.sName : string.Empty);
        }
    }

    private void RegisterEvent()
    {
        mNetWorkStatusChecker.netWorkStatusEventHandler += NetWorkStatusChange;
    }

    private void UnRegisterEvent()
    {
        // Guarded because Start subscribes only when it found the checker.
        if (mNetWorkStatusChecker != null)
        {
            mNetWorkStatusChecker.netWorkStatusEventHandler -= NetWorkStatusChange;
        }
    }

    private void NetWorkStatusChange(object sender, NetWorkStatusEventArgs e)
    {
        // Ignored while the panel's object is inactive or when no checker exists.
        if (gameObject.activeSelf && mNetWorkStatusChecker!=null)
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

    public override void OnResume ()
	{
		// Reloads on every resume while the detail is still missing, so a load that never
		// delivered is requested again when the panel returns.
		if (mVideoDetail == null) {
			mPresenter.LoadVideoDetail ();
		}

        // PageCount is hidden while this panel is resumed and shown again in OnPause.
        if(null != PageCount.Instance)
        {
            PageCount.Instance.SetIsShow(false);
        }
	}

	public override void OnPause(){
		
		if(null != PageCount.Instance)
		{
			PageCount.Instance.SetIsShow(true);
		}
	}


	void Update() {
		// Keyboard shortcuts apply only in 2D mode; Back runs only once JumpUtil reports its
		// animation has finished.
		if (UserRuntimeData._2D_MODE) {
			if (Input.GetKeyDown(KeyCode.Backspace)) {
				if(JumpUtil.Instance.mIsAnimationFinished){
					Back();
				}
			}
			// GetKeyDown, so holding Return calls play once.
			if (Input.GetKeyDown (KeyCode.Return)) {
				OnPlayButtonClick ();
			}
		}
	}

	/// <summary>
	/// Requires mVideoDetail to be set, and it reports an exposure to the Android side on each
	/// call. A name longer than 8 characters keeps its first 6 plus an ellipsis, so a 9-character
	/// name shows 6 characters and "..."; names of 7 or 8 characters are shown whole. An
	/// introduction longer than 83 characters keeps its first 80.
	/// </summary>
	void InitView() {
	    Unity2AndroidProxy.videoDetailExposure(mVideoDetail.iId);
		ImageLoader.Load (mVideoDetail.sPreviewPicUrl).OnlineThumbnailIntoImage (mPreview);

		showTitle = mVideoDetail.sName;
		if( showTitle.Length > 8)
			showTitle = mVideoDetail.sName.Substring(0,6) + "...";
		mTitle.text = showTitle;

		showIntroduce =  mVideoDetail.sIntroduce;
		if( showIntroduce.Length > 83)
			showIntroduce = mVideoDetail.sIntroduce.Substring(0,80) + "...";
		mIntroduce.text = showIntroduce;


		mDuration.text = CommonUtil.FormatDuration(mVideoDetail.iDuration);
		// Appending string.Empty turns the numeric counts into text.
		mLikeCount.text = mVideoDetail.iLike + string.Empty;
		mPlayCount.text = mVideoDetail.iPlayed + string.Empty;
	}

    public void OnPlayButtonClick () {
        // Does nothing until the detail has loaded, or when no checker was found.
        if (mVideoDetail != null && mNetWorkStatusChecker != null) {
            
            if (mNetWorkStatusChecker.mCurrentNetWorkStatus == mNetWorkStatusChecker.NO_NETWORK) {
				
                DoOnMainThread.Enqueue (() => {
                    OnError (Constants.ResultCode.ERROR_NO_DATA, Constants.No_Network);
                });
            }
            else if (mNetWorkStatusChecker.mCurrentNetWorkStatus == mNetWorkStatusChecker.WIFI_NETWORK) {

                DoOnMainThread.Enqueue (() => {
                    DestroyEmptyPage ();
                });
                // One click sends two separate trace events, a play click and a detail-button
                // click, both before the jump.
                if(mTraceManager != null)
                {
                    mTraceManager.OnlineVideoButtonClick(mVideoDetail.iId,mVideoDetail.sName);
                }
                if(mTraceManager!= null)
                {
                    mTraceManager.OnlineVideoDetailButtonClick(mVideoDetail.iId,mVideoDetail.sName);
                }

                JumpUtil.Instance.Go2Play(mVideoDetail);				
            }
        }
    }

	public void OnPlayButtonPointerEnter()
	{
		// On hover the play button rises to z -40; on exit it returns to -6 rather than 0. Both
		// moves take 0.2 s.
		mPlayButton.transform.DOLocalMoveZ( -40, 0.2f);
	}

	public void OnPlayButtonPointerExit()
	{
		mPlayButton.transform.DOLocalMoveZ( -6, 0.2f);
	}

	public void OnIconPlayCountPointerEnter()
	{
	}

	public void OnIconPlayCountPointerExit()
	{
	}

	public void OnIconPlayCountClick()
	{
	}

	public void OnIconLikePointerEnter()
	{
	}

	public void OnIconLikePointerExit()
	{
	}

	public void OnIconLikeClick()
	{
	}

	public void OnBackButtonPointerEnter()
	{
        if (mBackButton != null)
        {
            mBackButton.transform.DOLocalMoveZ(-40, 0.4f);
        }
    }

	public void OnBackButtonPointerExit()
	{
        if (mBackButton != null)
        {
            mBackButton.transform.DOLocalMoveZ(0, 0.4f);
        }
    }

    /// <summary>
    /// Tells the exit handling that this is a video detail panel and which video it showed.
    /// </summary>
    public override void GetExitType(out int type, out int value)
    {
		type = Unity2AndroidConstant.TYPE_PANEL_VIDEO_DETAIL;
        value = mVideoId;
    }

	#region IView implementation

	/// <summary>
	/// Presenter callback that fills the view with the loaded video; once it is set, later resumes
	/// skip the reload and the play button works.
	/// </summary>
	public void OnVideoDetailLoaded (VRVideo videoInfo)
	{
		mVideoDetail = videoInfo;

		InitView ();
	}

	public void ShowLoading ()
	{

	}

	public void HideLoading ()
	{}

	/// <summary>
	/// Only ERROR_NO_DATA builds a page, destroying any earlier one first, then parenting the new
	/// one with unit scale and no rotation.
	/// </summary>
	public void OnError (int errorCode, string msg)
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
    /// Unsubscribes from the checker and asks Unity to free assets that nothing references any
    /// more.
    /// </summary>
    private void OnDestroy()
    {
        UnRegisterEvent();
        Resources.UnloadUnusedAssets();
    }

	#endregion
}
