/*
 * Base tab strip that spreads its direct children evenly across its width, copies its colours into
 * each TabItem and tracks one selected child. Selection by child or by index deselects the old
 * child, marks the new one and then gives its index to the single registered listener. Subclasses
 * override UpdateTabItem to change placement.
 */
using UnityEngine;
using UnityEngine.UI;

[RequireComponent(typeof(Image))]
public class TabLayout : UILayout {
	public float itemWidth;

    public Color normalColor;
    public Color highlightColor;
    public Color selectedColor;

    [HideInInspector]
	public int mSelectIndex = -1;

	[HideInInspector]
	public TabItem mSelectChild = null;
	private ITabSelectListener mListener = null;

    [HideInInspector]
	public int mDefaultSelect = -1;
	// Use this for initialization
	protected override void Start () {
		base.Start ();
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
	/// Matches the child by reference. A child not in the list changes nothing and sends no
	/// callback.
	/// </summary>
	public void SetSelect(TabItem child)
	{
		for (int i = 0; i < directChildern.Count; i ++) {
			if(directChildern[i] == child) {
                if (mSelectChild != null)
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
			// Selecting the current index again sends no callback, and an out-of-range index is
			// ignored.
			if(index == mSelectIndex)
				return;

            if (mSelectIndex >= 0 && mSelectIndex < directChildern.Count)
            {
                directChildern[mSelectIndex].GetComponent<TabItem>().SetSelected(false);
            }

            mSelectChild = directChildern[index].GetComponent<TabItem>();
			mSelectIndex = index;
            mSelectChild.SetSelected(true);
			if (mListener != null) {
				mListener.OnTabSelected(mSelectIndex);
			}
		}
	}

	public void SetDefaultSelect(int index)
	{
		// Before anything has been selected, the index is only recorded.
		if (mSelectIndex != -1) {
			SetSelect (index);
		} else {
			mDefaultSelect = index;
		}

	}

	protected override void UpdateDirectChildren()
	{
		base.UpdateDirectChildren ();
        UpdateTabItem ();
	}

    protected virtual void UpdateTabItem()
    {
        float devider = 0.0f;
        if (directChildern.Count <= 1)
        {
            devider = 0.0f;
        }
        else
        {
            // Spare width is shared among the n-1 gaps, so the tabs reach both edges. Example:
            // width 500 and 3 tabs of 100 give (500-300)/2 = 100, placing tabs at x 0, 200 and
            // 400.
            devider = (RectTrans.rect.width - directChildern.Count * itemWidth) / (directChildern.Count - 1);
        }
        for (int i = 0; i < directChildern.Count; i++)
        {
            directChildern[i].position = new Vector3(i * (devider + itemWidth), 0.0f, 0.0f);
            directChildern[i].width = itemWidth;
            directChildern[i].height = RectTrans.rect.height;
        }
        foreach (UIItem item in directChildern)
        {
            TabItem ti = item.GetComponent<TabItem>();
            ti.NormalColor = normalColor;
            ti.HighlightColor = highlightColor;
            ti.SelectedColor = selectedColor;
        }
    }
}
