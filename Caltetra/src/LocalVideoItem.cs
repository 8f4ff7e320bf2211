/*
 * Shows one video in a video list: a title cut to fit and a large thumbnail. Clicking it starts
 * local playback when the file still exists, and shows a missing-file notice otherwise. Start
 * subscribes to the thumbnail generator's static success event, whose handler reads mVideoData and
 * videoImage, so SetData is expected to have run before any event arrives. Hover moves the tile
 * forward and fades in its selection frame, and pointer exit reverses both.
 */
using UnityEngine;
using UnityEngine.UI;
using System.IO;
using VRTK;
using DG.Tweening;


public class LocalVideoItem : MonoBehaviour
{

	public Text mTitle;  

	public GameObject videoImageObj;
	private Image videoImage;

	public GameObject selectFrameObj;
	public GameObject mFileExistObj;
	

	private LocalVideo mVideoData; //video数据


	/// <summary>
	/// Keeps the image from reloading when more success events arrive for the same path.
	/// </summary>
	private bool mIsAreadyShowingThumbnail;

	//TraceManager
	private TraceManager mTraceManager;

	private void Start()
	{
		InitComponent();
		RegisterEvent();
	}

	private void InitComponent(){
		if(GameObject.Find("TraceManager") && GameObject.Find("TraceManager").GetComponent<TraceManager>()!=null){
			mTraceManager = GameObject.Find("TraceManager").GetComponent<TraceManager>();
			if (mTraceManager == null) {
				Debug.LogError ("Can Not Find TraceManager");
			}
		}
	}
	#region 小图回调刷新
	private void RegisterEvent()
	{
		LocalVideoThumbnailGenerater.localVideoThumbnailCreateSuccessEventHandler += new LocalVideoThumbnailGenerater.LocalVideoThumbnailCreateSuccessEventHandler(localVideoThumbnailCreateSuccess);
	}
	private void UnRegisterEvent()
	{
		LocalVideoThumbnailGenerater.localVideoThumbnailCreateSuccessEventHandler -= new LocalVideoThumbnailGenerater.LocalVideoThumbnailCreateSuccessEventHandler(localVideoThumbnailCreateSuccess);
	}
	private void localVideoThumbnailCreateSuccess(object sender,LocalVideoThumbnailCreateSuccessEventArgs e){
		// The static event reaches every tile, so only the one whose path matches takes the
		// thumbnail.
		if (e.varSeccessLocalVideo.filePath.Equals(mVideoData.filePath))
		{
			mVideoData.miniThumbData = e.varSeccessLocalVideo.miniThumbData;
			if (!mIsAreadyShowingThumbnail)
			{
				ImageLoader.Load(mVideoData.getMiniThumbData()).LocalVideoThumbnailIntoImage(mVideoData.getMiniThumbData(),videoImage);
				mIsAreadyShowingThumbnail = true;
			}
			
		}
		
	}
	#endregion


	#region Set data
	public void SetData(LocalVideo video) //video数据
	{
		mVideoData = video;
		videoImage = videoImageObj.GetComponent<Image>();
		string title = mVideoData.getDisplayName();
		// Titles longer than 12 characters keep 10 and gain "...", so a 15-character title becomes
		// 13 characters.
		if (title.Length > 12)
		{
			title = mVideoData.getDisplayName().Substring(0, 10) + "...";
		}
		mTitle.text = title;

		//获取缓存小图
		string thum = LocalVideoThumbnailGenerater.Instance.GetLocalVideoThumbnailFile(mVideoData.filePath,true); //LargThumb
		if (!thum.Equals(string.Empty))
		{
			mVideoData.miniThumbData = thum;
			ImageLoader.Load(mVideoData.getMiniThumbData()).LocalVideoThumbnailIntoImage(mVideoData.getMiniThumbData(),videoImage);
		}
	}
	#endregion

	#region unity event

	public void OnVideoImageClick()
	{
		
		if (mVideoData != null)
		{
			if (File.Exists(mVideoData.getFilePath()))
			{

				if(mTraceManager!=null){
					// This path reports DefaultDirPathVideoPlay, while file browser items report
					// NotDefaultDirPathVideoPlay.
					mTraceManager.DefaultDirPathVideoPlay();
				}
				JumpUtil.Instance.Go2LocalPlay(mVideoData, true);

			}
			else
			{
				if (mFileExistObj != null)
				{
					mFileExistObj.SetActive(true);
				}
			}
		}

		//防止动画残留引起bug
		OnVideoImagePointerExit();

	}
	public void OnVideoImagePointerEnter()
	{
		float duration = 0.4f; //动画时间
		transform.DOLocalMoveZ(-150f, duration );

		// The fade always starts from alpha 0 regardless of the frame's current alpha, and runs
		// alongside the 150-unit move over the same 0.4 s.
		DOTween.To(() => 0f, a => selectFrameObj.GetComponent<CanvasGroup>().alpha = a, 1, duration)
			.OnComplete(delegate()
				{
					
				});
	}

	public void OnVideoImagePointerExit()
	{
		float duration = 0.4f; 
		transform.DOLocalMoveZ(0, duration);

		// Reverse of the hover fade: alpha goes from 1 to 0 while the tile returns to z = 0.
		DOTween.To(() => 1f, a => selectFrameObj.GetComponent<CanvasGroup>().alpha = a, 0, duration)
			.OnComplete(delegate()
				{
					
				});
	}
	#endregion


	private void OnDestroy()
	{
		UnRegisterEvent();
		Resources.UnloadUnusedAssets();
	}
}
