/*
 * Sets the second child's CanvasGroup alpha to 0.4; that child must carry a CanvasGroup.
 */
using UnityEngine;

public class PanelTransparent 
{
	static float PanelAlpha = 0.4f;

	public static void SetTransparent(Transform transform)
	{
		int i = 0;
		foreach (Transform child in transform) 
		{
			i++;
			if(i == 2)
				child.gameObject.GetComponent<CanvasGroup>().alpha = PanelAlpha;
		}
	}
}
