/*
 * Ties a TabLayout to an array of page objects. Start registers this object as the layout's
 * listener, and every selection then arrives through OnTabSelected. SetSelect and SetDefaultSelect
 * only forward to the layout, so the page swap still happens in the callback.
 */
using System;
using UnityEngine;
using System.Linq;
using UnityEngine.UI;

/// <summary>
/// Shows the page whose index matches the selected tab and hides the previous one.
/// </summary>
public class ClassificationPageTabResp : MonoBehaviour , ITabSelectListener {

	public TabLayout tabLayout = null;

	public GameObject[] pages = null;

	/// <summary>
	/// -1 means no page is shown yet, so the first callback hides nothing.
	/// </summary>
	private int mSelectedIndex = -1;

	// Use this for initialization
	void Start () {
		tabLayout.SetListener (this);
	}

	public void OnTabSelected(int index) {
		Debug.Log ("ClassificationPageTabResp OnTabSelected " + index);
		if (mSelectedIndex == index)
			return;

		if(mSelectedIndex >= 0 && mSelectedIndex < pages.Count())
		{
			pages[mSelectedIndex].SetActive(false);
		}

		mSelectedIndex = index;


		// An index past the end updates the stored selection but shows no page.
		if(mSelectedIndex < pages.Count())
		{
			pages[mSelectedIndex].SetActive(true);

		}

	}

	public void SetSelect(int index)
	{
		if (tabLayout != null) {
			tabLayout.SetSelect (index);
		}
	}

	public int GetSelect()
	{
		return mSelectedIndex;
	}

	public void SetDefaultSelect(int index)
	{
		if (tabLayout != null) {
			tabLayout.SetDefaultSelect (index);
		}
	}
}
