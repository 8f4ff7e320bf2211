/*
 * Shows or hides every direct child of the given transform; grandchildren keep their own active
 * flags.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class ActivePreCurrentNextPanel
{
	public static void SetActivePreCurNext(Transform transform)
	{
		foreach (Transform child in transform) 
		{
			child.gameObject.SetActive(true);
		}
	}

	public static void SetDisablePreCurNext(Transform transform)
	{
		//顶层所有panel都不显示
		foreach (Transform child in transform) 
		{
			child.gameObject.SetActive(false);
		}
	}
}
