/*
 * Holds static ImageUnit lists shared by every UIData instance. uilayout copies units from
 * serizeSelectList into head until their summed sizes cover width × length cells. totalPages
 * divides the list count by pageLens, rounding up.
 */
using UnityEngine;
using System.Collections.Generic;
using caltetra;

public class UIData : MonoBehaviour {

	 ImageUnit imageUnit = new ImageUnit();
    int width = 4;
    int length = 3;
    int totalPage = 1;
    int pageLens = 1;

	private void Awake(){

	}
	void Start () {
		
	
	}
	
	// Update is called once per frame
	void Update () {
		
	
	}

   //标题区域的数据结构列表
	private static List<ImageUnit> serizeSelectList = new List<ImageUnit>();
	private static List<ImageUnit> professorList = new List<ImageUnit>();
	private static List<ImageUnit> head = new List<ImageUnit>();

void uilayout(int width,int length) {
	Logger.Log("uilayout", new object[0]);
	//当前位置是所有图片的什么地方
	int totalimag = width* length;
	int size = 1;
	int count = 0;
	int index = 0;
	while(totalimag > 0) {
		// Each unit consumes width × height cells; with the default 4 × 3 page, three 2 × 2 units
		// fill the 12 cells and the loop stops.
		size =  serizeSelectList[index].uiSize.width * serizeSelectList[index].uiSize.height;
		totalimag-=size;
		head.Add(serizeSelectList[index]);
		index++;
		count= count + 1;
	}
}


	public int pageImageNums(){    
		    return width*length;  
	}
	public List<ImageUnit> getHeadList(){

		return head;
	}
	public List<ImageUnit> getserizeSelectList(){

		return serizeSelectList;
	}
	//刷新界面
	void refreshPage() {
		
	}
	//总的页数计算
	void totalPages() {
		// Ceiling division: 7 entries with pageLens 3 give (7 + 2) / 3 = 3 pages.
		totalPage = (serizeSelectList.Count+(pageLens-1))/pageLens;
	}

	void getData() {

	}

}
