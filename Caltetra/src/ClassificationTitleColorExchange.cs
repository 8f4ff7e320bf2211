using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// Swaps the tab image between the Normal and HighLight colors on pointer enter and exit.
/// </summary>
public class ClassificationTitleColorExchange : MonoBehaviour {

	// Use this for initialization
	public Color	Normal;        
	public Color	HighLight;
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void OnTitleClickEnter()
	{
		GetComponent<Image>().color = HighLight;
	}
	
	public void OnTitleClickOuter()
	{
		GetComponent<Image>().color = Normal;
	}
}
