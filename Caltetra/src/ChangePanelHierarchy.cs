using UnityEngine;
using DG.Tweening;

/// <summary>
/// Holds left and right click flags for other scripts to read.
/// </summary>
public class ChangePanelHierarchy : MonoBehaviour {
	public bool leftClick = false;
	public bool rightClick = false;
	
	// Use this for initialization
	void Start () {
	
	}
}
