/*
 * Shows one video category as pages of video items and reloads them when the network returns.
 * Start and OnResume look up the NetWorkStatusChecker on the RunTime object and subscribe to its
 * changes, which rerun OnResume while the object is active. OnResume switches navigation and error
 * display by network status. It creates the presenter for catID once, on Wi-Fi, when the first
 * three page containers are empty, so SetcatID must run before that. OnGetPage turns each
 * delivered page into item objects.
 */
using DG.Tweening;
using caltetra;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
public class ClassificationView : AbstractPageView<ClassificContContract.Presenter, VRVideo>, ClassificContContract.View
{
	private int catID;

	private int mCurrentSelectVideoIndex;

	private NetWorkStatusChecker mNetWorkStatusChecker;

	private CreateClassificationPanel mCreateClassificationPanel;

	private GameObject mUICenter;

	private int varTemp;

	protected override void Start()
	{
		base.Start();
		if (mNetWorkStatusChecker == null)
		{
			if (GameObject.Find("RunTime") && GameObject.Find("RunTime").GetComponent<NetWorkStatusChecker>())
			{
				mNetWorkStatusChecker = GameObject.Find("RunTime").GetComponent<NetWorkStatusChecker>();
				// This subscription pairs with the unsubscribe in OnDestroy, which runs only if a
				// checker was found.
				RegisterEvent();
			}
			else
			{
				Debug.LogError("Can Not Find NetWorkStatusChecker");
			}
		}
		if (mCreateClassificationPanel == null && transform.parent != null)
		{
			mCreateClassificationPanel = transform.parent.GetComponent<CreateClassificationPanel>();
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
		mNetWorkStatusChecker.netWorkStatusEventHandler -= NetWorkStatusChange;
	}

	private void NetWorkStatusChange(object sender, NetWorkStatusEventArgs e)
	{
		if (gameObject.activeSelf)
		{
			OnResume();
		}
	}

	public override void OnResume()
	{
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
		if (mNetWorkStatusChecker != null)
		{
			// Statuses other than no network and Wi-Fi leave navigation and errors as they are.
			if (mNetWorkStatusChecker.mCurrentNetWorkStatus == mNetWorkStatusChecker.NO_NETWORK)
			{
				ActivePreCurrentNextPanel.SetDisablePreCurNext(transform);
				DoOnMainThread.Enqueue(delegate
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
		// Each index is checked against childCount before GetChild is called, so with fewer than
		// three children no load happens. The null presenter check limits this to a single
		// creation.
		if (0 < transform.childCount && transform.GetChild(0).childCount == 0 && 1 < transform.childCount && transform.GetChild(1).childCount == 0 && 2 < transform.childCount && transform.GetChild(2).childCount == 0 && mNetWorkStatusChecker != null && mNetWorkStatusChecker.mCurrentNetWorkStatus == mNetWorkStatusChecker.WIFI_NETWORK && mPresenter == null)
		{
			mPresenter = new ClassificContPresenter(this, catID);
			mPresenter.LoadData();
			// Requests the first two pages right after starting the load.
			mPresenter.GetPageAt(0);
			mPresenter.GetPageAt(1);
		}
	}

	public override void OnPause()
	{
		base.OnPause();
	}

	public void SetTransparent()
	{
		Debug.Log("SetTransparent");
		int childNumber = 0;
		foreach (Transform child in transform)
		{
			childNumber++;
			if (childNumber == 2)
			{
				Debug.Log("child.name = " + child.gameObject.name);
				// The second child must carry a CanvasGroup; its alpha becomes 0.4.
				child.gameObject.GetComponent<CanvasGroup>().alpha = 0.4f;
				break;
			}
		}
	}

	public void SetcatID(int mCatID)
	{
		catID = mCatID;
	}

	public override void OnGetPage(int pageNum, List<VRVideo> items)
	{
		List<GameObject> content = new List<GameObject>();
		foreach (VRVideo item in items)
		{
			GameObject itemObject = UIResourceLoader.getTypeImage(UIResourceType.VideoItem);
			itemObject.GetComponent<VideoItem>().SetData(item);
			itemObject.GetComponent<VideoItem>().SetDetailClickListener(delegate
			{
				// Every item's detail click reports the category ID, not the clicked video.
				Unity2AndroidProxy.videoCategoryClick(catID);
			});
			content.Add(itemObject);
		}
		SetPageContent(pageNum, content);
		PanelChildTitleActive.SetTitleActive(transform);
	}

	private void Reset(int currentVideoIndex)
	{
		if (transform.GetChild(2) != null)
		{
			// Child 2 holds the item objects, and every one except currentVideoIndex is put back
			// into its pointer-exit state.
			for (int i = 0; i < transform.GetChild(2).childCount; i++)
			{
				if (i != currentVideoIndex)
				{
					transform.GetChild(2).GetChild(i).GetComponent<VideoItem>()
						.OnVideoImagePointerExit();
				}
			}
		}
	}

	protected override void OnDestroy()
	{
		if (mNetWorkStatusChecker != null)
		{
			UnRegisterEvent();
		}
	}
}
