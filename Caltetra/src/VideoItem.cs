/*
 * Drives one video cell. SetData fills the title and thumbnail. Update reports an online exposure
 * once the cell's parent is the third child of its grandparent. Play and detail clicks record a
 * trace, jump to playback or the detail page, and then reset the hover. Hover moves the cell
 * forward and fades in the frame and play button. The exit is checked after 0.1s, so moving onto
 * the play or detail button keeps the hover.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using DG.Tweening;

public class VideoItem : MonoBehaviour {

	public Text mTitle;

	public GameObject videoImageObj;

	public GameObject playButtonObj;

	public GameObject selectFrameObj;
		
	private caltetra.VRVideo mVideoData;
	
	private int mSiblingIndex;
	

	private Action detailClickListener;
	
	//放大缩小动画res
	private bool mIsVideoImagePointerEnter;
	
	/// <summary>
	/// Set by the play and detail buttons' pointer events; together they decide whether a delayed
	/// exit keeps the hover.
	/// </summary>
	private bool mIsPlayButtonPointerEnter;
	
	private bool mIsDetailButtonPointerEnter;
	
	public GameObject sniffObject;

	protected GameObject mErrorPage;

	//监听网络状态实例
	private NetWorkStatusChecker mNetWorkStatusChecker;
	
	// 	trace
	private TraceManager mTraceManager;

	// 视频是否已进行在线视频曝光
	private bool mIsAlreadyOnlineVideoExposure = false;

	/// <summary>
	/// Both lookups may fail; the play path checks the network checker, and Update the trace
	/// manager.
	/// </summary>
	void Start () {

		if(GameObject.Find("RunTime") && GameObject.Find("RunTime").GetComponent<NetWorkStatusChecker>()){
			mNetWorkStatusChecker = GameObject.Find("RunTime").GetComponent<NetWorkStatusChecker>();
		}else{
			Debug.LogError("Can Not Find NetWorkStatusChecker");
		}
		if(GameObject.Find("TraceManager") && GameObject.Find("TraceManager").GetComponent<TraceManager>() != null){
			mTraceManager = GameObject.Find("TraceManager").GetComponent<TraceManager>();
			if(mTraceManager == null){
				Debug.LogError("Can Not Find TraceManager");
			}
		}
		mIsAlreadyOnlineVideoExposure = false;
	}

	public void SetData(caltetra.VRVideo video){
		mVideoData = video;
		string title = mVideoData.sName;
		// Names over 11 characters become their first 10 plus "...", e.g. a 12-character name
		// shows 13 characters; an 11-character name stays whole.
		if(title.Length > 11){
			title = mVideoData.sName.Substring(0, 10) + "...";
		}
		mTitle.text = title;
		// sPreviewPicUrl一张图，既可用作封面也可用作缩略图
		if(QualityConstant.VIDEO_THUNMNAIL_QUALITY == QualityConstant.ThunmnailQuality.THUNMNAIL_QUA_HEIGHT){
			// High quality loads the full preview URL and low quality the small one; any other
			// setting loads no thumbnail.
			ImageLoader.Load(video.sPreviewPicUrl).OnlineThumbnailIntoImage(videoImageObj.GetComponent<Image>());
		}

		// sPreviewPicSmUrl一张小图，既可用作封面也可用作缩略图
		if(QualityConstant.VIDEO_THUNMNAIL_QUALITY == QualityConstant.ThunmnailQuality.THUNMNAIL_QUA_LOW){
			ImageLoader.Load(video.sPreviewPicSmUrl).OnlineThumbnailIntoImage(videoImageObj.GetComponent<Image>());
		}
	}
	
	void Update(){
		// The flag is set even without a trace manager, so each item reports at most once, and
		// never if no trace manager was found.
		if(IsInCurrentPage() == true && !mIsAlreadyOnlineVideoExposure){
			if(mTraceManager != null){
				mTraceManager.OnlineVideoExposure(mVideoData.iId, mVideoData.sName);
			}
			mIsAlreadyOnlineVideoExposure = true;
		}
	}
	
	// 判断cell是否在当前页面
	private bool IsInCurrentPage(){
		bool isVideoExposurePage = false; //  cell是否在当前页面

		// True only when the parent is the grandparent's child at index 2; GetChild throws if the
		// grandparent has fewer than three children.
		if((transform.parent != null) && (transform.parent.parent != null) && (transform.parent == transform.parent.parent.GetChild(2))){
			isVideoExposurePage = true;
		}

		return isVideoExposurePage;
	}
	
	public void OnPlayButtonClick(){
		// Only WiFi records the click and starts playback; no network, any other status, missing
		// data or a missing checker do nothing here.
		if(mVideoData != null && mNetWorkStatusChecker != null){
			if(mNetWorkStatusChecker.mCurrentNetWorkStatus == mNetWorkStatusChecker.NO_NETWORK){ // 无网络
			}else if(mNetWorkStatusChecker.mCurrentNetWorkStatus == mNetWorkStatusChecker.WIFI_NETWORK){ // wifi网络留下（如果是流量网络不作处理）
				
				if(mTraceManager != null){
					mTraceManager.OnlineVideoButtonClick(mVideoData.iId, mVideoData.sName);
				}
				JumpUtil.Instance.Go2Play(mVideoData);
			}
		}

		// 瞬时效果
		OnVideoImagePointerExitEffet();
	}
	
	public void OnDetailButtonClick(){
		// Unlike the play path, this one does not check network status, and it runs the listener
		// before tracing and jumping.
		if(mVideoData != null){
			// 收起搜索框
			if(detailClickListener != null){
				detailClickListener();
			}
			if(mTraceManager != null){
				mTraceManager.OnlineVideoThumbnailClick(mVideoData.iId, mVideoData.sName);
			}
			JumpUtil.Instance.Go2VideoDetail(mVideoData);
		}
		// 瞬时效果
		OnVideoImagePointerExitEffet();
	}

	public void SetDetailClickListener(Action action){
		detailClickListener = action;
	}
	
	//放大缩小动画	
	public void OnVideoImagePointerEnter() {
		// 鼠标指针在任意一个处于Hover状态后 新指针滑动不触发动画
		if (!mIsVideoImagePointerEnter) {
			float tweenTime = 0.4f;
			// Over 0.4s the cell moves to local z -150 while the frame and play button fade from
			// alpha 0 to 1; both need a CanvasGroup.
			transform.DOLocalMoveZ(-150, tweenTime);
			DOTween.To(() => 0f, a => {
				selectFrameObj.GetComponent<CanvasGroup>().alpha = a;
				playButtonObj.GetComponent<CanvasGroup>().alpha = a;
			}, 1f, tweenTime).OnComplete(() => { });
			mIsVideoImagePointerEnter = true;
		}
	}

	public void OnVideoImagePointerExit() {
		// 延时判断
		Invoke("WaitAndOnVideoImagePointerExit", 0.1f);
	}
		
	// VideoImage的点击处理
	// VideoImageButton的点击处理
	public void OnVideoImageClick(){
		OnDetailButtonClick();
	}

	private void WaitAndOnVideoImagePointerExit() {
		// The 0.1s delay lets a play or detail button's enter event set its flag first, so moving
		// from the image onto a button keeps the hover.
		if (!IsPointerEnterVideoImage()) {
			OnVideoImagePointerExitEffet();
		}
	}
	
	// OnPointerExit特效
	private void OnVideoImagePointerExitEffet() {
		float tweenTime = 0.4f;
		// Reverses the enter effect: back to z 0, alpha 1 to 0 over 0.4s. Clearing the flag lets
		// the next enter animate again.
		transform.DOLocalMoveZ(0, tweenTime);
		DOTween.To(() => 1f, a => {
			selectFrameObj.GetComponent<CanvasGroup>().alpha = a;
			playButtonObj.GetComponent<CanvasGroup>().alpha = a;
		}, 0f, tweenTime).OnComplete(() => { });
		mIsVideoImagePointerEnter = false;
	}
	
	private bool IsPointerEnterVideoImage() {
		return mIsPlayButtonPointerEnter || mIsDetailButtonPointerEnter;
	}
	
	public void OnPlayButtonPointerEnter() {
		mIsPlayButtonPointerEnter = true;
		// Lifts the play button to z -40 in 0.2s; the exit handler returns it to -6.
		playButtonObj.transform.DOLocalMoveZ(-40, 0.2f);
	}
	
	public void OnPlayButtonPointerExit() {
		mIsPlayButtonPointerEnter = false;
		playButtonObj.transform.DOLocalMoveZ(-6, 0.2f);
	}
	
	public void OnDetailButtonPointerEnter() {
		mIsDetailButtonPointerEnter = true;
	}
	
	public void OnDetailButtonPointerExit() {
		mIsDetailButtonPointerEnter = false;
	}
	
	public void OnError(int errorCode, string msg){
		// Only ERROR_NO_DATA builds a page, and the previous one is destroyed first; the prefab
		// needs Text and UIItem components.
		if(errorCode == Constants.ResultCode.ERROR_NO_DATA){
			Destroy(mErrorPage);
			mErrorPage = UIResourceLoader.getTypeImage (UIResourceType.EmptyPage);
			mErrorPage.transform.SetParent(transform);
			mErrorPage.transform.localScale = Vector3.one;
			mErrorPage.transform.localEulerAngles = Vector3.zero;
			mErrorPage.GetComponent<Text>().text = msg;
			mErrorPage.GetComponent<UIItem>().Relayout();
		}
	}

	// 销毁EmptyPage
	public void DestroyEmptyPage(){
		if(mErrorPage != null){
			Destroy(mErrorPage);
		}
	}

	void OnDestroy(){
		// Runs for each destroyed cell, asking Unity to release assets nothing references any
		// more.
		Resources.UnloadUnusedAssets ();
	}
}
