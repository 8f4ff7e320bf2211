/*
 * Browses drives, folders and media files as a paged grid of LocalFileItem children. RefreshData
 * is the single entry point, used by Start with the jump argument, by clicked items and by the
 * back button. It stores the target, works out its type and calls RefreshComponent. That method
 * rebuilds the children through InitLocalFileTypeItem, updates the header and back button, and
 * recomputes the page count. Touchpad presses, or arrow keys in 2D mode, change mCurrentPage and
 * raise a scroll flag. Update then moves the content a fixed step per frame until it reaches that
 * page, refusing new page requests while a move is running.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using System.IO;
using VRTK;
using DG.Tweening;

public class LocalFilePanel : UIPanel
{
	[HideInInspector]public LocalVideo mCurrentVideoData;
	private LocalVideoConstant.LocalFileType mLocalFileType = LocalVideoConstant.LocalFileType.Invalid;
	public GameObject mContentObj;
	public RectTransform mContentRect;
	public GameObject mBackToParentDirObj;
	public GameObject mCurrentDirPathObj;
	public GameObject mCloseObj;
	public Text mPageText;

	public GameObject mIsEmptyObj;

	/// <summary>
	/// Replaced in Start by twice the grid's constraint count; 10 is used only when mContentObj is
	/// unset.
	/// </summary>
	private int mFixedPageCount = 10;
	private VRTK_ControllerEvents mLeftController;
	private VRTK_ControllerEvents mRightController;
	/// <summary>
	/// Must match the 460 used for the content height in RefreshComponent, or paging will stop
	/// between rows.
	/// </summary>
	private Vector3 mScrollStep = new Vector3(0, 460, 0);   //滚动行距
	private Vector3 mContentRectOriPos = new Vector3(-800, 0, 0);

	private int pageCount = 1,mCurrentPage = 1;
	/// <summary>
	/// Moved per frame, so one page step of 460 takes 23 frames and real speed depends on frame
	/// rate.
	/// </summary>
	private Vector3 mScrollPageSpeed = new Vector3(0,20,0);
	/// <summary>
	/// mIsScrollAniPlayOver is false while Update is still moving the content; input handlers
	/// ignore presses until it returns to true.
	/// </summary>
	private bool mIsScrollToNext = false,mIsScrollToPre = false,mIsScrollAniPlayOver = true;
	public Image mScrollBarHandleImage;

	private Vector3 mCurrentDirPathPosWhenIsDir = new Vector3(-126f,229f,0f);
	private Vector3 mCurrentDirPathPosWhenIsRoot = new Vector3(432f,229f,0f);
	private void Start()
	{
		if(mContentObj!=null){
			// For example a constraint count of 5 gives 10 items per page.
			mFixedPageCount = mContentObj.GetComponent<GridLayoutGroup>().constraintCount * 2;
		}
		if (GameObject.Find("[CameraRig]") && GameObject.Find("[CameraRig]").transform.Find("Controller (left)"))
		{
			mLeftController = GameObject.Find("[CameraRig]").transform.Find("Controller (left)").GetComponent<VRTK.VRTK_ControllerEvents>();
		}
		if (GameObject.Find("[CameraRig]") && GameObject.Find("[CameraRig]").transform.Find("Controller (right)"))
		{
			mRightController = GameObject.Find("[CameraRig]").transform.Find("Controller (right)").GetComponent<VRTK.VRTK_ControllerEvents>();
		}
		RegisterEvent();
		// The first folder to show comes from the jump arguments under KEY_LOCAL_FILE.
		RefreshData(GetJumpArgs().Get<LocalVideo>(JumpUtil.KEY_LOCAL_FILE));

	}


	#region register event
	private void RegisterEvent()
	{
		if (mLeftController != null)
		{
			mLeftController.GetComponent<VRTK_ControllerEvents>().TouchpadPressed += DoTouchpadPressed;
		}
		if (mRightController != null)
		{
			mRightController.GetComponent<VRTK_ControllerEvents>().TouchpadPressed += DoTouchpadPressed;
		}
	}
	private void UnRegisterEvent()
	{
		if (mLeftController != null)
		{
			mLeftController.GetComponent<VRTK_ControllerEvents>().TouchpadPressed -= DoTouchpadPressed;
		}
		if (mRightController != null)
		{
			mRightController.GetComponent<VRTK_ControllerEvents>().TouchpadPressed -= DoTouchpadPressed;
		}
	}
	#endregion

	#region method must override
	/// <summary>
	/// While this panel is active the shared page counter is hidden; OnPause shows it again.
	/// </summary>
	public override void OnResume()
	{
		base.OnResume();
		if (PageCount.Instance != null)
		{
			PageCount.Instance.SetIsShow(false);
		}
	}
	public override void OnPause()
	{
		base.OnPause();
		if (PageCount.Instance != null)
		{
			PageCount.Instance.SetIsShow(true);
		}
	}
	#endregion
	#region refresh event

	//刷新组建视图
	private void RefreshComponent()
	{
		//加载mContentObj下的Item
		InitLocalFileTypeItem();

		// At the root level the header shows a fixed title, moves to the root position and hides
		// the back button because there is no parent to return to.
		if(mLocalFileType == LocalVideoConstant.LocalFileType.Root){
			mCurrentDirPathObj.GetComponent<Text>().text = "我的电脑";
			mCurrentDirPathObj.GetComponent<RectTransform>().anchoredPosition3D = mCurrentDirPathPosWhenIsRoot;
			mBackToParentDirObj.SetActive(false);
		}
		if (mLocalFileType == LocalVideoConstant.LocalFileType.Directory || mLocalFileType == LocalVideoConstant.LocalFileType.Disk)
		{
			mCurrentDirPathObj.GetComponent<Text>().text = mCurrentVideoData.filePath;
			mCurrentDirPathObj.GetComponent<RectTransform>().anchoredPosition3D = mCurrentDirPathPosWhenIsDir;
			mBackToParentDirObj.SetActive(true);
		}

		// The scroll position goes back to page one whenever the listing changes.
		mContentRect.anchoredPosition3D = mContentRectOriPos;
		//一页就是10个item,item超过10个会有翻页动作
		if(mContentObj.transform.childCount % mFixedPageCount == 0){
			// childCount here counts only the items just created, because InitLocalFileTypeItem
			// detached the old ones. For example 23 items at 10 per page leave a remainder of 3,
			// so 2 + 1 = 3 pages. 20 items give exactly 2 pages and 0 items give 0.
			pageCount = mContentObj.transform.childCount / mFixedPageCount;
		}else{
			pageCount = mContentObj.transform.childCount / mFixedPageCount + 1;
		}
		//重置scroll视图大小
		if(mContentRect!=null){
			// Each page adds 460 units of height, the same distance as one scroll step.
			mContentRect.sizeDelta = new Vector2(mContentRect.sizeDelta.x,pageCount * 460);
		}
		mCurrentPage = 1;



		//重置滚动条
		if(mScrollBarHandleImage!=null){
			// The scrollbar handle is shown only when there is more than one page to scroll.
			if(pageCount>1){
				mScrollBarHandleImage.enabled = true;
			}else{
				mScrollBarHandleImage.enabled = false;
			}
		}
	}
	//刷新content下的item
	private void InitLocalFileTypeItem()
	{
		//删除content下所有的item
		for (int i = 0; i < mContentObj.transform.childCount; i++)
		{
			// Destroy takes effect at the end of the frame, so the children are detached next.
			// Without that, childCount in RefreshComponent would still count the old items.
			GameObject.Destroy(mContentObj.transform.GetChild(i).gameObject);
		}
		mContentObj.transform.DetachChildren();

		// Stays empty for types other than Root, Disk and Directory, which then show the empty
		// indicator.
		List<string> allLocalFiles = new List<string>();
		//获取所有的文件
		if(mLocalFileType == LocalVideoConstant.LocalFileType.Root){
			allLocalFiles = LocalVideoScanner.GetAllDrivers();
		}
		if (mLocalFileType == LocalVideoConstant.LocalFileType.Directory || mLocalFileType == LocalVideoConstant.LocalFileType.Disk)
		{
			allLocalFiles = LocalVideoScanner.GetSubDirAndMediaFileAtSpecifyDir(mCurrentVideoData.filePath, false, false);
		}

		if (allLocalFiles.Count == 0)
		{
			if (mIsEmptyObj != null)
			{
				mIsEmptyObj.SetActive(true);
			}
		}
		else
		{
			if (mIsEmptyObj != null)
			{
				mIsEmptyObj.SetActive(false);
			}

		}
		//异步获取小图
		Loom.RunAsync(() => {
			// Runs on a background thread via Loom. For each file without a cached mini thumbnail
			// it starts generation. Each resulting success event is picked up by the matching
			// LocalFileItem, which subscribed in SetData during the loop below.
			foreach (string item in allLocalFiles)
			{
				LocalVideoConstant.LocalFileType type = LocalVideoConstant.GetFileType(item);
				if (type == LocalVideoConstant.LocalFileType.File)
				{
					string thum = LocalVideoThumbnailGenerater.Instance.GetLocalVideoThumbnailFile(item,false);  //MiniThumb
					if (thum.Equals(string.Empty))
					{
						LocalVideoThumbnailGenerater.Instance.GenerateThumbnailByThread(item,false); //MiniThumb
					}
				}
			}
		});


		//根据获取的文件生产item
		for (int i = 0; i < allLocalFiles.Count; i++)
		{
			// Entries of any other type leave go null and are skipped, so they add no child and do
			// not count toward pages.
			LocalVideoConstant.LocalFileType type = LocalVideoConstant.GetFileType(allLocalFiles[i]);
			GameObject go = null;
			switch (type)
			{
			case LocalVideoConstant.LocalFileType.Disk:
				go = UIResourceLoader.getTypeImage(UIResourceType.LocalFileTypeDiskItem);
				break;
			case LocalVideoConstant.LocalFileType.File:
				go = UIResourceLoader.getTypeImage(UIResourceType.LocalFileTypeFileItem);
				break;
			case LocalVideoConstant.LocalFileType.Directory:
				go = UIResourceLoader.getTypeImage(UIResourceType.LocalFileTypeDirItem);
				break;
			}
			LocalVideo video = new LocalVideo();
			video.filePath = allLocalFiles[i];

			if (go != null)
			{
				LocalFileItem fileItem = go.GetComponent<LocalFileItem>();
				if (fileItem != null)
				{
					// SetData runs right after creation, before the item's Start, so its type and
					// label are ready before it is parented.
					fileItem.SetData(video);
				}
				// The local position, rotation and scale are reset after SetParent so that the
				// grid layout alone decides where the item sits.
				go.GetComponent<RectTransform>().SetParent(mContentObj.GetComponent<RectTransform>());//设置父物体
				go.GetComponent<RectTransform>().anchoredPosition3D = Vector3.zero;
				go.GetComponent<RectTransform>().localEulerAngles = Vector3.zero;
				go.GetComponent<RectTransform>().localScale = Vector3.one;
			}
		}
	}
	#endregion
	#region Refresh local video data
	/// <summary>
	/// Rebuilds the whole view and returns to page one; varNewData must not be null because its
	/// path is read at once.
	/// </summary>
	public void RefreshData(LocalVideo varNewData)
	{
		mCurrentVideoData = varNewData; //设置要加载目录
		mLocalFileType = LocalVideoConstant.GetFileType(mCurrentVideoData.filePath);
		RefreshComponent();
	}
	#endregion
	#region override method
	public override void GetExitType(out int type, out int value)
	{
		// A fixed pair of values is reported for this panel, unlike MainPagePanel, which reports
		// its tab and category.
		type = 5;
		value = 1;
	}
	#endregion
	#region Controller action
	private void DoTouchpadPressed(object sender, ControllerInteractionEventArgs e)
	{
		// Acts only while the app is in the local video category state and no scroll is running. A
		// touchpad y below 0 moves to the next page; any other y, 0 included, moves to the
		// previous one. The page is clamped to 1..pageCount.
		if (StateManager.Instance.App_State == StateManager.AppState.AppAtVideoLocalCategory && mIsScrollAniPlayOver)
		{
			//touchpad 上下键
			if (e.touchpadAxis.y < 0)
			{
				mCurrentPage++;
				if (mCurrentPage > pageCount)
				{
					mCurrentPage = pageCount;
				}
				mIsScrollToNext = true;

			}
			else
			{
				mCurrentPage--;
				if (mCurrentPage < 1)
				{
					mCurrentPage = 1;
				}
				mIsScrollToPre = true;
			}

		}
	}
	#endregion
	private void Update()
	{
		// In 2D mode the down and up arrow keys repeat the touchpad's next and previous page logic
		// under the same state and animation checks.
		if (UserRuntimeData._2D_MODE)
		{
			if (Input.GetKeyDown(KeyCode.DownArrow))
			{
				if (StateManager.Instance.App_State == StateManager.AppState.AppAtVideoLocalCategory && mIsScrollAniPlayOver)
				{
					mCurrentPage++;
					if (mCurrentPage > pageCount)
					{
						mCurrentPage = pageCount;
					}
					mIsScrollToNext = true;

				}
			}
			else if (Input.GetKeyDown(KeyCode.UpArrow))
			{
				if (StateManager.Instance.App_State == StateManager.AppState.AppAtVideoLocalCategory && mIsScrollAniPlayOver)
				{
					mCurrentPage--;
					if (mCurrentPage < 1)
					{
						mCurrentPage = 1;
					}
					mIsScrollToPre = true;
				}
			}
		}

		//选择翻页
		if (mIsScrollToNext)
		{
			// The target y is the origin y plus (page - 1) × 460; for page 3 that is 0 + 920. The
			// content climbs 20 per frame until it reaches the target, then snaps to it exactly.
			if (mContentRect.anchoredPosition3D.y < mContentRectOriPos.y + (mCurrentPage - 1) * mScrollStep.y)
			{
				mIsScrollAniPlayOver = false;
				mContentRect.anchoredPosition3D += mScrollPageSpeed;
			}
			else
			{
				// The snap removes any overshoot left by the fixed 20-unit steps and clears the
				// flags so input is accepted again.
				mContentRect.anchoredPosition3D = mContentRectOriPos + (mCurrentPage - 1) * mScrollStep;
				mIsScrollToNext = false;
				mIsScrollAniPlayOver = true;
			}
		}
		if (mIsScrollToPre)
		{
			// Mirror of the forward case: the content moves down 20 per frame until it is no
			// longer above the target, then snaps to it.
			if (mContentRect.anchoredPosition3D.y > mContentRectOriPos.y + (mCurrentPage - 1) * mScrollStep.y)
			{
				mContentRect.anchoredPosition3D -= mScrollPageSpeed;
				mIsScrollAniPlayOver = false;
			}
			else
			{
				mContentRect.anchoredPosition3D = mContentRectOriPos + (mCurrentPage - 1) * mScrollStep;
				mIsScrollToPre = false;
				mIsScrollAniPlayOver = true;
			}
		}

	}

	public void OnBackToParentDirClick()
	{
		// For a drive, only one with no parent folder returns to the root listing of all drives.
		// For a folder, the view moves to its parent's full path. Root or Invalid types log an
		// error.
		switch(mLocalFileType){
		case LocalVideoConstant.LocalFileType.Disk:
			DirectoryInfo currentDirInfo = new DirectoryInfo(mCurrentVideoData.filePath);
			if(currentDirInfo.Parent == null){
				LocalVideo level1 = new LocalVideo();
				level1.filePath = LocalVideoConstant.LOCAL_FILE_TYPE_ROOT;
				RefreshData(level1);
			}
			// The hover offset is cleared here because the button may be hidden, or the view
			// rebuilt, before a pointer-exit event arrives.
			OnBackToParentDirPointerExit();
			break;
		case LocalVideoConstant.LocalFileType.File:

			break;
		case LocalVideoConstant.LocalFileType.Directory:
			DirectoryInfo parentDirInfo = new DirectoryInfo(mCurrentVideoData.filePath);
			if(parentDirInfo.Parent!=null){
				LocalVideo parentLocalVideo = new LocalVideo();
				parentLocalVideo.filePath = parentDirInfo.Parent.FullName;
				RefreshData(parentLocalVideo);

			}
			OnBackToParentDirPointerExit();
			break;
		default:
			Debug.LogError("error");
			break;
		}
	}
	public void OnBackToParentDirPointerEnter(){
		mBackToParentDirObj.transform.DOLocalMoveZ(-20f, 0.4f);
	}
	public void OnBackToParentDirPointerExit(){
		mBackToParentDirObj.transform.DOLocalMoveZ(0, 0.4f);
	}
	public void OnClosePointerEnter(){
		mCloseObj.transform.DOLocalMoveZ(-50f, 0.4f);
	}
	public void OnClosePointerExit(){
		mCloseObj.transform.DOLocalMoveZ(0, 0.4f);
	}
	/// <summary>
	/// The folder shown when the panel closes is kept in UserRuntimeData.LAST_FILE_DIR.
	/// </summary>
	public override void Back()
	{
		base.Back();
		UserRuntimeData.LAST_FILE_DIR = mCurrentVideoData.filePath;
	}


	/// <summary>
	/// Detaches the touchpad handlers registered in Start before the panel goes away.
	/// </summary>
	private void OnDestroy()
	{
		UnRegisterEvent();
		Resources.UnloadUnusedAssets();
	}
}
