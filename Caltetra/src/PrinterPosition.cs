using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using DG.Tweening;

public class PrinterPosition: MonoBehaviour
{
	// Use this for initialization
	void Start ()
	{
	}

	// Update is called once per frame
	void Update ()
	{
		// Starts a new coroutine every frame. Each one logs the position once, then waits 0.1 s
		// with nothing after the wait.
		StartCoroutine(InstantiateImage());
	}

	IEnumerator InstantiateImage()
	{
		Debug.Log ("PrinterPosition transform.position = " + transform.position);
		yield return new WaitForSeconds (0.1f);
	}
}
