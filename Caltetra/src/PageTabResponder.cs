/*
 * Switches page objects in response to a TabLayout and passes the ContextMono pause and resume
 * calls down to the page being shown. It registers as the layout's listener in Start and again on
 * each resume. On resume it resumes the shown page, or, if no page is shown yet, asks the layout
 * to select the stored default; that choice comes back through OnTabSelected. While the page named
 * ClassificationPanel is shown, TitlePanel is shown too.
 */
using System;
using UnityEngine;
using System.Linq;

public class PageTabResponder: ContextMono,ITabSelectListener {
	
	public TabLayout tabLayout = null;

	public GameObject[] pages = null;

	public GameObject TitlePanel = null;

	private int mSelectedIndex = -1;

	/// <summary>
	/// Stored so OnResume can apply it while nothing is selected yet.
	/// </summary>
	private int mDefaultSelect = -1;

	// Use this for initialization
	void Start () {
		tabLayout.SetListener (this);
	}

    public override void OnResume()
    {
        base.OnResume();

		
        tabLayout.SetListener(this);


		
		if (mSelectedIndex >= 0 && mSelectedIndex < pages.Count()) {
			
			// The page needs a ContextMono component for this call.
			pages[mSelectedIndex].GetComponent<ContextMono>().OnResume();
		} else if (mDefaultSelect >= 0 && mDefaultSelect < pages.Count())
		{
			tabLayout.SetSelect(mDefaultSelect);
		}
    }

    public override void OnPause()
    {
        base.OnPause();
        if (mSelectedIndex >= 0 && mSelectedIndex < pages.Count())
        {
            pages[mSelectedIndex].GetComponent<ContextMono>().OnPause();
        }
    }

    public void OnTabSelected(int index) {
        if (mSelectedIndex == index)
			return;

		if(mSelectedIndex >= 0 && mSelectedIndex < pages.Count())
		{
			pages[mSelectedIndex].SetActive(false);

		if(System.String.Equals(pages[mSelectedIndex].name, "ClassificationPanel"))
		{
			if(TitlePanel != null)
				TitlePanel.SetActive(false);
		}
	}

        mSelectedIndex = index;

		

		if(mSelectedIndex < pages.Count())
		{

           
            pages[mSelectedIndex].SetActive(true);

			if(System.String.Equals(pages[mSelectedIndex].name, "ClassificationPanel"))
			{
				if(TitlePanel != null)
					TitlePanel.SetActive(true);
			}
		}
	}

	public void SetDefaultSelect(int index)
	{
		mDefaultSelect = index;
		tabLayout.SetDefaultSelect (mDefaultSelect);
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
}
