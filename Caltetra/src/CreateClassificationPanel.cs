/*
 * Keeps one child page per category under this transform and shows the page for the selected tab.
 * Titles arrive through the OnVRClassificationTitleCreate event. That event rebuilds the pages,
 * lays out the tabs and selects the default category's tab. Tab selection then hides the old page,
 * then sets up and shows the new one. Network status changes re-run OnEnable, which adds a no-data
 * error page when offline with no children, or removes it on WiFi. OnDestroy drops the network
 * subscription and the event listener.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using System.Linq;

/// <summary>
/// Builds one child page per category and switches them by tab; pages holds one slot per category.
/// </summary>
public class CreateClassificationPanel : ContextMono, ITabSelectListener{
	/// <summary>
	/// Category id of the shown page; it changes only when the selected tab index falls inside
	/// pages.
	/// </summary>
	private	int			mSelectedCateId = UserRuntimeData.ALL_VIDEO_CATEID;
	/// <summary>
	/// Category whose tab is selected when titles arrive; an id not found among the titles falls
	/// back to tab 0.
	/// </summary>
	private int 		mDefaultCateId = UserRuntimeData.ALL_VIDEO_CATEID;
	
	private int[]		mtitleCateId = new int[20];

	/// <summary>
	/// Index of the shown page; -1 means nothing is selected yet, so OnTabSelected has nothing to
	/// hide.
	/// </summary>
	private int			mSelectedIndex = -1;
	
	private int			mDefaultSelect = -1;

	/// <summary>
	/// Category ids in tab order: tab i shows pages[i], configured with titleIndex[i].
	/// </summary>
	private List<int>							titleIndex;
	private Dictionary<string,int>				title;
	/// <summary>
	/// Replaced by an array sized to the title count on each rebuild.
	/// </summary>
	private GameObject[]						pages = new GameObject[20];

	private	GameObject		 mErrorPage;
	
	public TabLayout 	tabLayout;

	//监听网络状态实例
	private NetWorkStatusChecker mNetWorkStatusChecker;

	void Start () {
		tabLayout.SetListener (this);
		// Unity calls OnEnable before Start, so the checker may already be found and subscribed;
		// the null guard keeps it from subscribing twice.
		if(mNetWorkStatusChecker == null){
			if(GameObject.Find("RunTime") && GameObject.Find("RunTime").GetComponent<NetWorkStatusChecker>()){
				mNetWorkStatusChecker = GameObject.Find("RunTime").GetComponent<NetWorkStatusChecker>();
				RegisterEvent();
			}else{
				Debug.LogError("Can Not Find NetWorkStatusChecker");
			}
		}
		
		EventManager.Listen (PCBrowserEventType.OnVRClassificationTitleCreate, OnClassificationTitleCreate);
	}
	private void RegisterEvent() {
		mNetWorkStatusChecker.netWorkStatusEventHandler += NetWorkStatusChange;
	}
	
	private void UnRegisterEvent() {
		if(mNetWorkStatusChecker != null){
			mNetWorkStatusChecker.netWorkStatusEventHandler -= NetWorkStatusChange;
		}
	}
	
	private void NetWorkStatusChange(object sender, NetWorkStatusEventArgs e){
		// Only an active panel re-checks, so an inactive one neither adds nor removes the error
		// page.
		if(gameObject.activeSelf){
			OnEnable();
		}
	}
	
	public void OnEnable(){
		if(mNetWorkStatusChecker == null){
			if(GameObject.Find("RunTime") && GameObject.Find("RunTime").GetComponent<NetWorkStatusChecker>()){
				mNetWorkStatusChecker = GameObject.Find("RunTime").GetComponent<NetWorkStatusChecker>();
				RegisterEvent();
			}else{
				Debug.LogError("Can Not Find NetWorkStatusChecker");
			}
		}
		if(mNetWorkStatusChecker != null){
			if(mNetWorkStatusChecker.mCurrentNetWorkStatus == mNetWorkStatusChecker.NO_NETWORK){ // 无网络
				if(transform.childCount == 0){ // 已经从FTV list跳转到本页，没有数据时显示
					DoOnMainThread.Enqueue(() => {
						OnError(Constants.ResultCode.ERROR_NO_DATA, Constants.No_Network);
					});
				}
			}else if(mNetWorkStatusChecker.mCurrentNetWorkStatus == mNetWorkStatusChecker.WIFI_NETWORK){ // FTV wifi网络留下（如果是流量网络不作处理）
				DoOnMainThread.Enqueue(() => {
					DestroyEmptyPage();
				});
			}
		}
	}

	public override void OnPause ()
	{
	}
	
	void OnClassificationTitleCreate(params object[] args){
		titleIndex = (List<int>)args [0];
		title = TitleClassificationView.titleTable;

		// StartCoroutine runs InstantiatePanel up to its first yield before returning, so pages
		// already holds the new pages when the default tab is selected below.
		StartCoroutine(InstantiatePanel ());

		tabLayout.Relayout ();
		// FindIndex gives -1 for an id not in the list, e.g. ids [0, 5, 9] with default 7 gives
		// -1, which is then reset to 0.
		mDefaultSelect = titleIndex.FindIndex((int cateId) => {
			return cateId == mDefaultCateId;
		});
		// CatId出错则重定向至全部视频
		if(mDefaultSelect < 0){
			mDefaultSelect = 0;
		}
		tabLayout.SetSelect (mDefaultSelect);
	}
	
	public void OnTabSelected(int index){ 
		// An index past the created pages shows no page.
		if(mSelectedIndex >= 0 && mSelectedIndex < pages.Count()){
			pages[mSelectedIndex].SetActive(false);
		}
		mSelectedIndex = index;
		if(mSelectedIndex < pages.Count()){
			// The same index reads pages and titleIndex, so titleIndex needs an entry for every
			// page index.
			pages[mSelectedIndex].GetComponent<ClassificationView>().SetcatID(titleIndex[mSelectedIndex]);
			pages[mSelectedIndex].SetActive(true);
			mSelectedCateId = titleIndex[mSelectedIndex];
		}
	}
	
	private System.Collections.IEnumerator InstantiatePanel(){ 
		// Destroy previous instance
		for(int i = 0; i < transform.childCount; i ++ ){
			Destroy (transform.GetChild(i).gameObject);
		}
		transform.DetachChildren ();

		pages = new GameObject[title.Count];
		for (int i = 0; i < title.Count; i++) {			
			GameObject objectInstance = UIResourceLoader.getTypeImage (UIResourceType.ClassificationchildPanel);
			// Resetting local position, rotation and scale after parenting puts each page at the
			// panel's origin at unit scale.
			objectInstance.transform.SetParent(transform);
			objectInstance.transform.localPosition = Vector3.zero;
			objectInstance.transform.localEulerAngles = Vector3.zero;
			objectInstance.transform.localScale = Vector3.one;
			pages[i] = objectInstance;
		}
		yield return null;
	}
	
	/// <summary>
	/// Goes through tabLayout rather than OnTabSelected, and does nothing if tabLayout is
	/// unassigned.
	/// </summary>
	public void SetSelect(int index){
		if(tabLayout != null){
			tabLayout.SetSelect(index);
		}
	}
	
	public int GetSelect(){
		return mSelectedIndex;
	}
	
	// 设置选择分类(DefaultMenu用)
	public void SetDefaultSelect(int index){
		mDefaultSelect = index;
	}
	
	// 设置选择分类(DefaultMenu用)
	public void SetDefaultCateId(int cateId){
		// Takes effect only if set before the title event arrives, because the tab lookup happens
		// there.
		mDefaultCateId = cateId;
	}
	
	public int GetSelectCateId(){
		return mSelectedCateId;
	}

	public void OnError(int errorCode, string msg){
		// Only ERROR_NO_DATA builds a page. The previous error page is destroyed first, so at most
		// one exists. The loaded prefab must carry Text and UIItem components.
		if(errorCode == Constants.ResultCode.ERROR_NO_DATA){
			Destroy(mErrorPage);
			mErrorPage = UIResourceLoader.getTypeImage (UIResourceType.EmptyPage);
			mErrorPage.transform.SetParent(transform);
			mErrorPage.transform.localScale = Vector3.one;
			mErrorPage.transform.localEulerAngles = Vector3.zero;
			mErrorPage.GetComponent<UnityEngine.UI.Text>().text = msg;
			mErrorPage.GetComponent<UIItem>().Relayout();
		}
	}
	
	// 销毁EmptyPage
	public void DestroyEmptyPage(){
		if(mErrorPage != null){
			Destroy(mErrorPage);
		}
	}

	void Update(){
		if(UserRuntimeData._2D_MODE){
			// Holding P with digit 1–9 selects tab 0–8, e.g. P+3 selects tab 2; GetKey stays true
			// while keys are held, so the selection repeats every frame.
			if(Input.GetKey(KeyCode.P)){
				if(Input.GetKey(KeyCode.Alpha1)){ // 外部影院
					tabLayout.SetSelect(0);
				}else if(Input.GetKey(KeyCode.Alpha2)){//游戏
					tabLayout.SetSelect(1);
				}else if(Input.GetKey(KeyCode.Alpha3)){//动漫
					tabLayout.SetSelect(2);
				}else if(Input.GetKey(KeyCode.Alpha4)){//体娱
					tabLayout.SetSelect(3);
				}else if(Input.GetKey(KeyCode.Alpha5)){//MV
					tabLayout.SetSelect(4);
				}else if(Input.GetKey(KeyCode.Alpha6)){//新闻
					tabLayout.SetSelect(5);
				}else if(Input.GetKey(KeyCode.Alpha7)){//综艺
					tabLayout.SetSelect(6);
				}else if(Input.GetKey(KeyCode.Alpha8)){//搞笑
					tabLayout.SetSelect(7);
				}else if(Input.GetKey(KeyCode.Alpha9)){//做秀
					tabLayout.SetSelect(8);
				}			
			}
		}
	}

	void OnDestroy(){
		// Without this, the checker's event and EventManager would keep holding delegates that
		// call into the destroyed component.
		UnRegisterEvent();
		EventManager.Remove (PCBrowserEventType.OnVRClassificationTitleCreate, OnClassificationTitleCreate);
	}
}
