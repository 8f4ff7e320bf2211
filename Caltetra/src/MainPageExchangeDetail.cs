/*
 * Swaps between a main page panel and a detail panel, chosen by the clicked object's name.
 * "DetailPanel" shrinks the main panel and sends it 500 units back, then grows the detail panel
 * from 0.01 scale. "ContentPanel" hides the detail panel and grows the main panel from 0.01 scale
 * at its starting position. Other names do nothing.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class MainPageExchangeDetail : MonoBehaviour {
	public GameObject MainPagePanel;
	public GameObject DetailPanel;

	private bool narrawDetailPanel = false;
	private bool narrawMainPagePanel = false;

	private Vector3 panelPosition;
	private Vector3 mainPagePanelStartPos;

	// Use this for initialization
	void Start () {

		// Captured once so the ContentPanel branch can return the main panel to where it began.
		mainPagePanelStartPos = MainPagePanel.transform.position;
	
	}

	public void PlayOnClick(GameObject playDetail)
	{
		if (playDetail.name.Equals("DetailPanel")) {

			//缩小主页面面板背景
			Vector2 narrowDegree = new Vector2 (0.2f, 0.2f);
			float backDistance = 500f;
			
			UIScale.narrowAndMoveRemote(MainPagePanel, narrowDegree, backDistance);
			narrawMainPagePanel = true;
			
			if(narrawDetailPanel)
			{
				panelPosition = DetailPanel.transform.position;
				// Moves the detail panel 500 units in negative z, the same distance used for the
				// main panel.
				panelPosition.z -= backDistance;
				
				DetailPanel.transform.position = panelPosition;
			}
			
			Debug.Log("MainPagePanel.z=" + MainPagePanel.transform.position.z + " DetailPanel.z=" + DetailPanel.transform.position.z);
			
			//变换详情页面面板大小
			Vector3 size = DetailPanel.transform.localScale;
			
			// Starts near zero so expandUI grows it into view.
			size.x = 0.01f;
			size.y = 0.01f;
			size.z = 0.01f;
			DetailPanel.transform.localScale = size;
			
			DetailPanel.SetActive(true);
			UIScale.expandUI(DetailPanel);

		} else if (playDetail.name.Equals("ContentPanel")) {

			//关闭详情页面
			DetailPanel.SetActive(false);

			//变换主页面面板大小
			Vector3 size = MainPagePanel.transform.localScale;
			
			size.x = 0.01f;
			size.y = 0.01f;
			size.z = 0.01f;
			MainPagePanel.transform.localScale = size;

			panelPosition = mainPagePanelStartPos;
			MainPagePanel.transform.position = panelPosition;

		Debug.Log("MainPagePanel.z=" + MainPagePanel.transform.position.z + " DetailPanel.z=" + DetailPanel.transform.position.z);
			UIScale.expandUI(MainPagePanel);
		}
	}
	
}
