/*
 * Stretches this item to fill its parent rect, inset on each side by its padding.
 */
using UnityEngine;

public class UIRelative : UIItem
{
	public override void Relayout ()
    {
		RectTrans.localPosition = Vector3.zero;

		RectTrans.anchorMin = Vector2.zero;
		RectTrans.anchorMax = Vector2.one;		       	
		RectTrans.offsetMax = new Vector2 (-padding.right, -padding.top);
		RectTrans.offsetMin = new Vector2 (padding.left, padding.bottom);
	}
}
