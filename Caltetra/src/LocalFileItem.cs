/*
 * Shows one entry in the local file browser: a drive, a folder or a media file, with its name and,
 * for files, a mini thumbnail. SetData reads the entry's type from its path and sets the label.
 * For files it also loads a cached thumbnail or waits for the thumbnail generator's static success
 * event. Clicking a drive or folder that still exists sends the entry back to the parent
 * LocalFilePanel to list its contents. Clicking an existing file closes the panel and starts local
 * playback. A path that has vanished shows mFileExistObj instead.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using VRTK;
using System.IO;
using DG.Tweening;

public class LocalFileItem : MonoBehaviour
{
	public GameObject mLocalFileNameObj;
	public GameObject mFileExistObj;
	public Image mLocalFileImage;
	public Sprite mDiskIconSprite;
	public Sprite mFileIconSprite;
	public Sprite mDirIconSprite;
	public Sprite mDirBGIconSprite;

	[HideInInspector]public LocalVideo mVideoData;
	private LocalVideoConstant.LocalFileType mLocalFileType = LocalVideoConstant.LocalFileType.Invalid;

	/// <summary>
	/// Set after the first thumbnail the success event loads, so later events for the same path do
	/// not load the image again.
	/// </summary>
	private bool mIsAreadyShowingThumbnail;

	//TraceManager
	private TraceManager mTraceManager;


	private void Start()
	{
		InitComponent ();
	}
	private void InitComponent(){
		// TraceManager is optional; when no object of that name carrying the component exists,
		// mTraceManager stays null and the click handler skips the trace call.
		if(GameObject.Find("TraceManager") && GameObject.Find("TraceManager").GetComponent<TraceManager>()!=null){
			mTraceManager = GameObject.Find("TraceManager").GetComponent<TraceManager>();
			if (mTraceManager == null) {
				Debug.LogError ("Can Not Find TraceManager");
			}
		}
	}

	public void SetData(LocalVideo video)
	{
		mVideoData = video;
		// Every later decision (label format, event subscription, click and hover behaviour)
		// branches on this type, so SetData must run before the item is clicked or hovered.
		mLocalFileType = LocalVideoConstant.GetFileType(mVideoData.filePath);

		// Only file items subscribe, which matches OnDestroy unsubscribing only for the File type.
		if (mLocalFileType == LocalVideoConstant.LocalFileType.File)
		{
			RegisterEvent();
			// An empty result means no cached mini thumbnail yet; the image is then filled in
			// later by localVideoThumbnailCreateSuccess once the panel's background generation
			// finishes.
			string thum = LocalVideoThumbnailGenerater.Instance.GetLocalVideoThumbnailFile(mVideoData.filePath,false); //MiniThumb
			if (!thum.Equals(string.Empty))
			{
				mVideoData.miniThumbData = thum;
				ImageLoader.Load(mVideoData.getMiniThumbData()).LocalVideoThumbnailIntoImage(mVideoData.getMiniThumbData(), mLocalFileImage);
			}
		}

		switch (mLocalFileType)
		{
		case LocalVideoConstant.LocalFileType.Disk:
			// A disk path such as "D:\" is labelled with "D"; a mount point such as "/" or "/mnt/usb"
			// keeps its path.
			mLocalFileNameObj.GetComponent<Text>().text = "本地磁盘:" + mVideoData.filePath.TrimEnd('\\', ':');
			break;
		case LocalVideoConstant.LocalFileType.File:
			// LastIndexOf returns -1 when there is no separator, so the +1 yields 0 and the whole
			// path is shown.
			string fileName = mVideoData.filePath.Substring(mVideoData.filePath.LastIndexOf(Path.DirectorySeparatorChar) + 1); //load  file name or dir name on the view


			if (fileName.Length > 12){
				// Names longer than 12 characters are cut to 9 plus "...", giving 12; a
				// 20-character name keeps only its first 9 characters.
				fileName = mVideoData.filePath.Substring(mVideoData.filePath.LastIndexOf(Path.DirectorySeparatorChar) + 1).Substring(0,9) + "...";
			}
			mLocalFileNameObj.GetComponent<Text>().text = fileName;


			break;
		case LocalVideoConstant.LocalFileType.Directory:
			string dirName = mVideoData.filePath.Substring(mVideoData.filePath.LastIndexOf(Path.DirectorySeparatorChar) + 1);
			if (dirName.Length > 12){
				dirName = mVideoData.filePath.Substring(mVideoData.filePath.LastIndexOf(Path.DirectorySeparatorChar) + 1).Substring(0,9) + "...";
			}
			mLocalFileNameObj.GetComponent<Text>().text = dirName;
			break;
		default:
			Debug.LogError("error");
			break;
		}
	}

	#region Thumbnail related
	private void RegisterEvent()
	{
		LocalVideoThumbnailGenerater.localVideoThumbnailCreateSuccessEventHandler += new LocalVideoThumbnailGenerater.LocalVideoThumbnailCreateSuccessEventHandler(localVideoThumbnailCreateSuccess);
	}
	private void UnRegisterEvent()
	{
		LocalVideoThumbnailGenerater.localVideoThumbnailCreateSuccessEventHandler -= new LocalVideoThumbnailGenerater.LocalVideoThumbnailCreateSuccessEventHandler(localVideoThumbnailCreateSuccess);
	}
	/// <summary>
	/// The event is static and shared by every subscribed item, so each handler filters on its own
	/// path before touching its image.
	/// </summary>
	private void localVideoThumbnailCreateSuccess(object sender,LocalVideoThumbnailCreateSuccessEventArgs e){  		
		if (e.varSeccessLocalVideo.filePath.Equals(mVideoData.filePath) && mLocalFileType == LocalVideoConstant.LocalFileType.File)
		{
			mVideoData.miniThumbData = e.varSeccessLocalVideo.miniThumbData;
			if (!mIsAreadyShowingThumbnail && mLocalFileImage!=null)
			{
				ImageLoader.Load(mVideoData.getMiniThumbData()).LocalVideoThumbnailIntoImage(mVideoData.getMiniThumbData(), mLocalFileImage);
				mIsAreadyShowingThumbnail = true;
			}
		}
	}
	#endregion

	/// <summary>
	/// Disk and Directory entries re-check that the folder still exists before navigating; the
	/// panel then rebuilds its contents around this entry.
	/// </summary>
	public void OnLocalFileItemClick()
	{
		switch(mLocalFileType){
		case LocalVideoConstant.LocalFileType.Disk:
			if(Directory.Exists(mVideoData.filePath)){//is enter it
				if(transform.GetComponentInParent<LocalFilePanel>()){
					transform.GetComponentInParent<LocalFilePanel>().RefreshData(mVideoData);
				}
			}else{
				if(mFileExistObj!=null){
					mFileExistObj.SetActive(true);
				}
			}
			break;
		case LocalVideoConstant.LocalFileType.Directory:
			if(Directory.Exists(mVideoData.filePath)){//is enter it
				if(transform.GetComponentInParent<LocalFilePanel>()){
					transform.GetComponentInParent<LocalFilePanel>().RefreshData(mVideoData);
				}
			}else{
				if(mFileExistObj!=null){
					mFileExistObj.SetActive(true);
				}
			}
			break;
		case LocalVideoConstant.LocalFileType.File:
			if(File.Exists(mVideoData.getFilePath())){
				if(mVideoData != null){
					if(transform.GetComponentInParent<LocalFilePanel>()){
						// Back on the panel also records the panel's current folder in
						// UserRuntimeData.LAST_FILE_DIR before playback starts.
						transform.GetComponentInParent<LocalFilePanel>().Back();
					}
					mVideoData.filePath = mVideoData.filePath.Replace("\\","//");


					if(mTraceManager!=null){
						mTraceManager.NotDefaultDirPathVideoPlay();
					}

					// The false flag here contrasts with LocalVideoItem, which passes true for its
					// videos.
					JumpUtil.Instance.Go2LocalPlay(mVideoData,false);
				}
			}else{
				if(mFileExistObj!=null){
					mFileExistObj.SetActive(true);
				}
			}
			break;
		default:
			Debug.LogError("error");
			break;
		}
	}

	/// <summary>
	/// Hover lifts the item 50 units toward the viewer over 0.4 s; an Invalid type does nothing,
	/// and pointer exit returns it to 0.
	/// </summary>
	public void OnLocalFileItemPointerEnter()
	{
		switch(mLocalFileType){
		case LocalVideoConstant.LocalFileType.Disk:
			transform.DOLocalMoveZ(-50f, 0.4f);
			break;
		case LocalVideoConstant.LocalFileType.Directory:
			transform.DOLocalMoveZ(-50f, 0.4f);
			break;
		case LocalVideoConstant.LocalFileType.File:
			transform.DOLocalMoveZ(-50f, 0.4f);
			break;
		}
	}

	public void OnLocalFileItemPointerExit()
	{
		switch(mLocalFileType){
		case LocalVideoConstant.LocalFileType.Disk:
			transform.DOLocalMoveZ(0, 0.4f);
			break;
		case LocalVideoConstant.LocalFileType.Directory:
			transform.DOLocalMoveZ(0, 0.4f);
			break;
		case LocalVideoConstant.LocalFileType.File:
			transform.DOLocalMoveZ(0, 0.4f);
			break;
		}
	}
	/// <summary>
	/// The check mirrors SetData, which subscribed only for files.
	/// </summary>
	private void OnDestroy()
	{
		if (mLocalFileType == LocalVideoConstant.LocalFileType.File)
		{
			UnRegisterEvent();
		}
		Resources.UnloadUnusedAssets();
	}
}
