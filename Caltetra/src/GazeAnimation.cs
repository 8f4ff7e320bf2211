using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;


/// <summary>
/// Has no behaviour yet.
/// </summary>
public class GazeAnimation : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
