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
		// The scan result is broadcast after the presenter exists, and pages 0 and 1 are requested
		// only after the broadcast.
		onVRLocalVideoData(localVideoJsonString);
		mPresenter.GetPageAt(0);
		mPresenter.GetPageAt(1);
		PanelTransparent.SetTransparent(base.transform);
		InitComponent();
	}

	private void InitComponent()
	{
	}

	public override void OnGetPage(int pageNum, List<LocalVideo> items)
	{
		List<GameObject> list = new List<GameObject>();
		// Paths are copied out so the background task reads only this list.
		List<string> results = new List<string>();
		foreach (LocalVideo item in items)
		{
			GameObject uIResourceImage = UIResourceLoader.getTypeImage(UIResourceType.VideoLocalItem);
			uIResourceImage.GetComponent<LocalVideoItem>().SetData(item);
			list.Add(uIResourceImage);
			results.Add(item.filePath);
		}
		// Thumbnails are made off the main thread, and the page is filled without waiting for
		// them. Directories and files that already have a thumbnail are skipped.
		Loom.RunAsync(delegate
		{
			for (int i = 0; i < results.Count; i++)
			{
				if (!LocalVideoScanner.IsDir(results[i]) && LocalVideoThumbnailGenerater.Instance.GetLocalVideoThumbnailFile(results[i], true).Equals(string.Empty))
				{
					LocalVideoThumbnailGenerater.Instance.GenerateThumbnailByThread(results[i], true);
				}
			}
		});
		SetPageContent(pageNum, list);
		PanelChildTitleActive.SetTitleActive(base.transform);
	}

	public void onVRLocalVideoData(string data)
	{
		LocalVideo[] jsonArray = JsonHelper.getJsonArray<LocalVideo>(data);
		List<LocalVideo> list = new List<LocalVideo>(jsonArray);
		EventManager.Send(PCBrowserEventType.OnVRLocalDataLoaded, new object[] { list });
	}

	public void OnOpenLocalVideoImageClick()
	{
		LocalVideo localVideo = new LocalVideo();
		string lAST_FILE_DIR = UserRuntimeData.LAST_FILE_DIR;
		// The browser falls back to the root when the last directory is null, empty, missing or
		// not a directory.
		if (lAST_FILE_DIR != null && !lAST_FILE_DIR.Equals(string.Empty))
		{
			DirectoryInfo directoryInfo = new DirectoryInfo(lAST_FILE_DIR);
			if (directoryInfo.Exists && LocalVideoScanner.IsDir(lAST_FILE_DIR))
			{
				localVideo.filePath = lAST_FILE_DIR;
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
		if (!(mOpenLocalVideoImageObj == null))
		{
			// Lifts the button 50 units toward negative Z over 0.4 s. The exit handler returns it
			// to 0.
			mOpenLocalVideoImageObj.transform.DOLocalMoveZ(-50f, 0.4f);
		}
	}

	public void OnOpenLocalVideoImagePointerExit()
	{
		if (!(mOpenLocalVideoImageObj == null))
		{
			mOpenLocalVideoImageObj.transform.DOLocalMoveZ(0f, 0.4f);
		}
	}

	private void Reset(int currentVideoIndex)
	{
		if (base.transform.GetChild(4) != null)
		{
			for (int i = 0; i < base.transform.GetChild(4).childCount; i++)
			{
				if (i != currentVideoIndex)
				{
					base.transform.GetChild(4).GetChild(i).GetComponent<LocalVideoItem>()
						.OnVideoImagePointerExit();
				}
			}
		}
	}
}
