using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class PanelChildTitleActive
{
	/// <summary>
	/// Only the third direct child is scanned. Within each of its children, the third child is
	/// activated.
	/// </summary>
	public static void SetTitleActive(Transform transform)
	{
		int i = 0;
		foreach (Transform child in transform) 
		{
			i++;
			if(i == 3)
			{
				foreach (Transform child1 in child.transform) 
				{
					// childCount > 2 guarantees that GetChild(2) exists.
					if(child1.childCount > 2 && child1.GetChild(2) != null)
						child1.GetChild(2).gameObject.SetActive(true);
				}
			}
		}
	}
}
