/*
 * Lays tabs out at a fixed itemWidth with dividerSize gaps before, between and after them, then
 * sets its own x to half the parent's spare width.
 */
using UnityEngine;
using UnityEngine.UI;



public class ClassificationTabLayout : TabLayout {

	public float dividerSize = 0.0f;

	protected override void UpdateTabItem()
	{
		// Example: 3 tabs, itemWidth 100 and dividerSize 10 give 3*110+10 = 340.
		width = directChildern.Count * (dividerSize + itemWidth) + dividerSize;
		RectTransform rectTransform = transform.parent == null ? null : transform.parent.GetComponent<RectTransform>();

		if (rectTransform != null){
			position = new Vector3( 
				(rectTransform.rect.width -width)/2,
				position.y,
				position.z
				);
		}
		for (int index = 0; index < directChildern.Count; index ++) {
			directChildern [index].position = new Vector3 (index * (dividerSize + itemWidth) + dividerSize, 0.0f, 0.0f);
			directChildern [index].width = itemWidth;
			directChildern [index].height = RectTrans.rect.height;
		}
	}
}
