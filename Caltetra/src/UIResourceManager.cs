/*
 * Pages image entries across child UILayout panels. Start subscribes to the NextPage and PrePage
 * events, reads the per-page count and fills serizeSelectList and childPanel. The page handlers
 * shift curPageImageIndex and nextPageImageIndex by one page, and the spawn methods clear one
 * panel and refill it from serizeSelectList starting at an index. Each image object is parented at
 * once, while its picture downloads in a second coroutine and becomes a sprite on arrival.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using DG.Tweening;

public class UIResourceManager : MonoBehaviour
{
	List<ImageUnit> headSerizeSelect = new List<ImageUnit>();
	List<ImageUnit> serizeSelectList;
	/// <summary>
	/// Holds the UILayout of each direct child in hierarchy order; the spawn code treats entry 0
	/// and entry 1 as separate target panels.
	/// </summary>
	List<UILayout> childPanel  = new List<UILayout> ();

	UIData uiData = new UIData();

	// Use this for initialization
	void Start()
	{
		EventManager.Listen(PCBrowserEventType.NextPage, OnRefreshNextPage);
		EventManager.Listen(PCBrowserEventType.PrePage, OnRefreshPrePage);

		pageImageNumbers = uiData.pageImageNums ();
		serizeSelectInit ();
	}

	private int currentPage = 1;

	void OnRefreshNextPage(params object[] args)
	{
		RefreshChildPanelTransfrom ();

		Logger.Log ("OnRefreshNextPage");
		// With 4 images per page, nextPageImageIndex 4 and 20 entries, lastPageImageIndex is 8,
		// which takes the middle branch: currentPage goes up by one, curPageImageIndex becomes 4
		// and nextPageImageIndex 8.
		int lastPageImageIndex = nextPageImageIndex + pageImageNumbers;
		Logger.Log ("lastPageImageIndex = " + lastPageImageIndex + " nexPageImageIndex = " + nextPageImageIndex);
		// When the next page ends exactly at the list end, more data is requested; unless
		// dataChange comes back true, the current index catches up to the next one.
		if(lastPageImageIndex == serizeSelectList.Count)
		{
			//lastIndex 图片张数正好和总的一样
			bool dataChange = false;
			RequestNextPageData (ref dataChange);
			if (dataChange) {
				
			} else {
				
				curPageImageIndex = nextPageImageIndex;
			}
		}
		else if(serizeSelectList.Count > lastPageImageIndex)
		{
			currentPage++;
			Logger.Log ("serizeSelectList.Count > lastPageImageIndex  curPageImageIndex="+curPageImageIndex+" nextPageImageIndex="+nextPageImageIndex+" lastPageImageIndex="+lastPageImageIndex);
			curPageImageIndex = nextPageImageIndex;
			nextPageImageIndex = lastPageImageIndex;

		}
		else
		{
			curPageImageIndex = nextPageImageIndex;
			Logger.Log ("no last page");
		}
	}

	void OnRefreshPrePage(params object[] args)
	{
		RefreshChildPanelTransfrom ();

		Logger.Log ("OnRefreshPrePage");
		// With 4 per page, curPageImageIndex 8 gives 4 and takes the first branch; 4 or 2 gives 0
		// or -2 and resets to the first page; 0 gives -4 and changes nothing.
		int prePageImageIndex = curPageImageIndex - pageImageNumbers;


		Logger.Log ("prePageImageIndex = " + prePageImageIndex + " curPageImageIndex = " + curPageImageIndex + " pageImageNumbers = " + pageImageNumbers);
		if(prePageImageIndex > 0)
		{
			Logger.Log ("prePageImageIndex = " + prePageImageIndex);
			currentPage--;
			int perContentIndex = prePageImageIndex - pageImageNumbers;

			nextPageImageIndex = curPageImageIndex;
			curPageImageIndex = prePageImageIndex;
			prePageImageIndex = perContentIndex;
		}
		else if(prePageImageIndex <=0 && prePageImageIndex > -pageImageNumbers)   //参数小于图片张数，正好还是第一页，需要与第一个图片张数制作一样
		{
			Logger.Log ("prePageImageIndex == 0");
			nextPageImageIndex = curPageImageIndex;
			curPageImageIndex = 0;
			prePageImageIndex = 0;
		}
		else{
			Logger.Log ("no Front page");
		}
	}

	void RefreshChildPanelTransfrom()
	{
		// Clearing first keeps indexes 0 and 1 aligned with the current children.
		childPanel.Clear();
		foreach (Transform t in transform) 
		{
			childPanel.Add(t.GetComponent<UILayout>());
		}
	}


	void RequestNextPageData(ref bool dataChange)
	{
	}


	void serizeSelectInit()
	{
		headSerizeSelect = uiData.getHeadList();
		serizeSelectList = uiData.getserizeSelectList ();

		Logger.Log ("headSerizeSelect.size = " + headSerizeSelect.Count);
		Logger.Log ("serizeSelectList.size = " + serizeSelectList.Count);

		foreach (Transform t in transform) 
		{
			childPanel.Add(t.GetComponent<UILayout>());
		}

	}


	void SpawnPreFrontPageImages(int index,UIResourceType type)
	{
		destroyPageImage ((childPanel[0]));

		int listSize = index;
		if (index >= 0) {
			// listSize holds the next entry index and stops the loop at the list end: index 16, 4
			// per page and 18 entries load entries 16 and 17 only.
			for (int i = 0; i < pageImageNumbers && listSize < serizeSelectList.Count; i++) {
				Logger.Log ("SpawnPageImages index = " + index + " i = " + i);
				StartCoroutine (InstantiateImage (serizeSelectList [index + i].urlText.url, 0,type));
				listSize = index + i + 1;
				Logger.Log ("listSize = " + listSize);
			}
		} else {
			// A negative index instead loads entries 0 up to curPageImageIndex minus one.
			for (int i = 0; i < curPageImageIndex; i++) {
				Logger.Log ("SpawnPageImages index = " + index + " i = " + i);
				StartCoroutine (InstantiateImage (serizeSelectList [i].urlText.url, 0,type));
				listSize = index + i + 1;
				Logger.Log ("listSize = " + listSize);
			}
		}
		// StartCoroutine runs InstantiateImage up to its first yield at once, so the objects are
		// already parented when this relayout runs; textures arrive later.
		childPanel [0].Relayout ();
	}

	void SpawnPageImages(int index,UIResourceType type)
	{
		destroyPageImage (childPanel[1]);

		for (int i = 0, listSize  = index; (i < pageImageNumbers && listSize < serizeSelectList.Count); i++) 
		{
			Logger.Log ("SpawnPageImages index = " + index  +  " i = " + i);
			StartCoroutine(InstantiateImage(serizeSelectList[index+ i].urlText.url, 1,type)); 
			listSize = index + i + 1;
			Logger.Log ("listSize = " + listSize);
		}
		childPanel[1].Relayout ();
	}

	void destroyPageImage(UILayout transformPanel)
	{
		Logger.Log("destroyPageImage transformPanel.name=" + transformPanel.gameObject.name);
		transformPanel.DestroyChildren();
	}

	IEnumerator InstantiateImage(string url,int selectPanel,UIResourceType type)
	{
		GameObject objectInstance = UIResourceLoader.getTypeImage (type);

		// Assigning parent keeps the world transform, so local position and scale are reset
		// afterwards.
		objectInstance.transform.parent = childPanel[selectPanel].transform; //This tells the instantiated object whos its parent is.
		objectInstance.transform.localPosition = Vector3.zero; //This sets the instances position 
		objectInstance.transform.localScale = Vector3.one;

		StartCoroutine (GetImageFromUrl (url, objectInstance));

		yield return null;
	}

	IEnumerator GetImageFromUrl(string imagePath,GameObject imageObject)
	{
		WWW www = new WWW(imagePath);

		yield return www;

		// 是否被禁用改位置为true 才能获取string.IsNullOrEmpty(www.error)
		if (string.IsNullOrEmpty(www.error))
		{

			// Only image/png, image/jpeg or image/jpg, with the subtype compared
			// case-insensitively, become sprites; other types or download errors leave the object
			// unchanged.
			string contentType = www.responseHeaders["CONTENT-TYPE"];
			string[] contents = contentType.Split('/');
			if (contents[0] == "image")
			{
				if (contents[1].ToLower() == "png" ||
					contents[1].ToLower() == "jpeg" ||
					contents[1].ToLower() == "jpg")
				{
					Texture2D t = www.texture;
					Sprite s = null;
					if (t != null)
					{
						s = Sprite.Create(t, new Rect(0, 0, t.width, t.height), Vector2.zero);
					}

					if (s != null)
					{
						imageObject.GetComponent<UnityEngine.UI.Image>().sprite = s;
					}
				}
			}
		}
	}

	// Update is called once per frame
	void Update()
	{

	}

	/// <summary>
	/// Start index of the page after the current one; it and curPageImageIndex begin at 0.
	/// </summary>
	int nextPageImageIndex;
	int curPageImageIndex;
	int pageImageNumbers;
}
