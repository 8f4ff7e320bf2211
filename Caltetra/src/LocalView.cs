/*
 * Lists locally scanned videos as pages of item objects and opens the local file browser. Start
 * builds a LocalPresenter, broadcasts the scanned video list through EventManager, then requests
 * pages 0 and 1. OnGetPage creates the items at once and generates missing thumbnails on a
 * background task.
 */
using DG.Tweening;
using caltetra;
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
public class LocalView : AbstractPageView<LocalContract.Presenter, LocalVideo>, LocalContract.View
{
	public GameObject mOpenLocalVideoImageObj;

	private int mCurrentSelectVideoIndex;

	private VRVideo videoItem = new VRVideo();

	private int varTemp;

	protected override void Start()
	{
		base.Start();
		mPresenter = new LocalPresenter(this);
		string localVideoJsonString = LocalVideoScanner.GetLocalVideoJsonString();
		onVRLocalVideoData(localVideoJsonString);
		mPresenter.GetPageAt(0);
		mPresenter.GetPageAt(1);
		PanelTransparent.SetTransparent(transform);
		InitComponent();
	}

	private void InitComponent()
	{
	}

	public override void OnGetPage(int pageNum, List<LocalVideo> items)
	{
		List<GameObject> itemObjs = new List<GameObject>();
		List<string> filePaths = new List<string>();
		foreach (LocalVideo item in items)
		{
			GameObject itemObj = UIResourceLoader.getTypeImage(UIResourceType.VideoLocalItem);
			itemObj.GetComponent<LocalVideoItem>().SetData(item);
			itemObjs.Add(itemObj);
			filePaths.Add(item.filePath);
		}
		// Thumbnail generation runs off the main thread and skips directories. An empty result
		// from the lookup means no thumbnail exists yet, so one is generated.
		Loom.RunAsync(delegate
		{
			for (int i = 0; i < filePaths.Count; i++)
			{
				if (!LocalVideoScanner.IsDir(filePaths[i]) && LocalVideoThumbnailGenerater.Instance.GetLocalVideoThumbnailFile(filePaths[i], true).Equals(string.Empty))
				{
					LocalVideoThumbnailGenerater.Instance.GenerateThumbnailByThread(filePaths[i], true);
				}
			}
		});
		SetPageContent(pageNum, itemObjs);
		PanelChildTitleActive.SetTitleActive(transform);
	}

	public void onVRLocalVideoData(string data)
	{
		// The JSON must be an array of LocalVideo, and the list is wrapped in an object array as
		// the event's single argument.
		LocalVideo[] jsonArray = JsonHelper.getJsonArray<LocalVideo>(data);
		List<LocalVideo> list = new List<LocalVideo>(jsonArray);
		EventManager.Send(PCBrowserEventType.OnVRLocalDataLoaded, new object[] { list });
	}

	public void OnOpenLocalVideoImageClick()
	{
		LocalVideo localVideo = new LocalVideo();
		string lastFileDir = UserRuntimeData.LAST_FILE_DIR;
		// The last folder is reused only when it still exists and is a directory. A null, empty or
		// missing path falls back to the root.
		if (lastFileDir != null && !lastFileDir.Equals(string.Empty))
		{
			DirectoryInfo directoryInfo = new DirectoryInfo(lastFileDir);
			if (directoryInfo.Exists && LocalVideoScanner.IsDir(lastFileDir))
			{
				localVideo.filePath = lastFileDir;
			}
			else
			{
				localVideo.filePath = LocalVideoConstant.LOCAL_FILE_TYPE_ROOT;
			}
		}
		else
		{
			localVideo.filePath = LocalVideoConstant.LOCAL_FILE_TYPE_ROOT;
		}
		JumpUtil.Instance.Go2LocalFilePanel(localVideo);
	}

	public void OnOpenLocalVideoImagePointerEnter()
	{
		if (mOpenLocalVideoImageObj != null)
		{
			// Hovering moves the button to -50 on the local Z axis over 0.4 seconds, and exit
			// moves it back to 0.
			mOpenLocalVideoImageObj.transform.DOLocalMoveZ(-50f, 0.4f);
		}
	}

	public void OnOpenLocalVideoImagePointerExit()
	{
		if (mOpenLocalVideoImageObj != null)
		{
			mOpenLocalVideoImageObj.transform.DOLocalMoveZ(0f, 0.4f);
		}
	}

	private void Reset(int currentVideoIndex)
	{
		// Child 4 holds the item objects here, unlike child 2 in the category view.
		if (transform.GetChild(4) != null)
		{
			for (int i = 0; i < transform.GetChild(4).childCount; i++)
			{
				if (i != currentVideoIndex)
				{
					transform.GetChild(4).GetChild(i).GetComponent<LocalVideoItem>()
						.OnVideoImagePointerExit();
				}
			}
		}
	}
}
