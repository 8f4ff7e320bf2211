/*
 * Under the third child of a transform, activates the third child of each grandchild that has more
 * than two children.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class PanelChildTitleActive
{
	public static void SetTitleActive(Transform transform)
	{
		int i = 0;
		foreach (Transform child in transform) 
		{
			i++;
			if(i == 3)
			{
				foreach (Transform grandchild in child.transform) 
				{
					if(grandchild.childCount > 2 && grandchild.GetChild(2) != null)
						grandchild.GetChild(2).gameObject.SetActive(true);
				}
			}
		}
	}
}
