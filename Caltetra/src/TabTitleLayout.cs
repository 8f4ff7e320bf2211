/*
 * Standalone tab strip built on UILayout, with the same even spacing and selection calls as
 * TabLayout. Start selects the first direct child, which must be a TabItem for the cast. A
 * listener registered before Start is therefore told about index 0.
 */
using UnityEngine;
using UnityEngine.UI;

[RequireComponent(typeof(Image))]
public class TabTitleLayout : UILayout {
	public float itemWidth;

	public Color normalColor;
	public Color highlightColor;
	public Color selectedColor;

	public int defaultSelectIndex = 0;

	private int mSelectIndex = 0;
	private TabItem mSelectChild = null;
	private ITabSelectListener mListener = null;

	// Use this for initialization
	protected override void Start () {
		base.Start ();

		foreach(UIItem item in directChildern) {
			TabItem ti = item.GetComponent<TabItem>();
		}
		if(directChildern.Count > 0) {
			SetSelect((TabItem)directChildern[0]);
		}
			
	}

	public void SetListener(ITabSelectListener listener)
	{
		mListener = listener;
	}

	public bool isSelected(TabItem child)
	{		
		return child == mSelectChild;		
	}


	/// <summary>
	/// Matches by reference. The previous child is cleared before the new one is marked and the
	/// listener gets its index.
	/// </summary>
	public void SetSelect(TabItem child)
	{
		for (int i = 0; i < directChildern.Count; i ++) {
			if(directChildern[i] == child) {
				if(mSelectChild != null) 
				{	
					mSelectChild.SetSelected(false);
				}
				mSelectIndex = i;
				mSelectChild = child;
				mSelectChild.SetSelected(true); 
				if (mListener != null) {
					mListener.OnTabSelected(mSelectIndex);
				}
				break;
			}
		}
	}

	public void SetSelect(int index)
	{		
		if (index >= 0 && index < directChildern.Count) {
			if(index == mSelectIndex)
				return;
			
			directChildern[mSelectIndex].GetComponent<TabItem>().SetSelected(false);;
			mSelectChild = directChildern[index].GetComponent<TabItem>();
			mSelectIndex = index;
			mSelectChild.SetSelected(true);
			if (mListener != null) {
				
				mListener.OnTabSelected(mSelectIndex);
			}
		}
	}

	protected override void UpdateDirectChildren()
	{
		base.UpdateDirectChildren ();

		float devider = 0.0f;
		if (directChildern.Count <= 1) {
			devider = 0.0f;
		} else {
			// Example: width 600 and 4 tabs of 120 give (600-480)/3 = 40, so the tabs start at x
			// 0, 160, 320 and 480.
			devider = (RectTrans.rect.width - directChildern.Count * itemWidth) / (directChildern.Count - 1);
		}
		for (int i = 0; i < directChildern.Count; i ++) {
			directChildern[i].position = new Vector3(i * (devider + itemWidth), 0.0f, 0.0f);
			directChildern[i].width = itemWidth;
			directChildern[i].height = RectTrans.rect.height;
		}
		foreach(UIItem item in directChildern) {
			TabItem ti = item.GetComponent<TabItem>();
		}
	}
}
