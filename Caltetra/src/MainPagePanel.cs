/*
 * Main page with a tab bar. Tab 2 holds a category sub-page whose selected id is saved on pause
 * and restored on resume. SetEntrance picks the starting tab and category. GetExitType reports the
 * tab, plus the category id only for tab 2.
 */
using UnityEngine;
using VRTK;
using DG.Tweening;

//最主要的主页面类
public class MainPagePanel : UIPanel
{

	public PageTabResponder mMainTabPage;
	public CreateClassificationPanel mSubTabPage;

	private int mMainTabIndex = 0;
	private int mSelectCateId;
	private void Start()
	{

	}

	#region override method
	public override void OnResume()
	{
		base.OnResume();
		mMainTabPage.OnResume();
		if (mMainTabIndex == 2)
		{
			mSubTabPage.OnResume();
		}
	}
	public override void OnPause()
	{
		base.OnPause();

		mMainTabIndex = mMainTabPage.GetSelect();
		// A negative result from GetSelect falls back to tab 0, which is also reselected on the
		// tab bar.
		if (mMainTabIndex < 0)
		{
			mMainTabIndex = 0;
			mMainTabPage.SetDefaultSelect(mMainTabIndex);
		}
		else if (mMainTabIndex == 2)
		{
			mSelectCateId = mSubTabPage.GetSelectCateId();
		}

		mMainTabPage.OnPause();
		mSubTabPage.OnPause();
	}
	#endregion

	#region other method
	public void SetEntrance(int type, int cateId){
		// Types outside 0 to 3 fall back to tab 0.
		mMainTabIndex = 0;
		switch(type){
			case 0:
				mMainTabIndex = 0;
				break;
			case 1:
				mMainTabIndex = 1;
				break;
			case 2:
				mMainTabIndex = 2;
				break;
			case 3:
				mMainTabIndex = 3;
				break;
		}
		mMainTabPage.SetDefaultSelect(mMainTabIndex);
		mSubTabPage.SetDefaultCateId(cateId);
		
		// Resuming here also resumes the sub-page when the entrance chose tab 2.
		OnResume();
	}

	public override void GetExitType(out int type, out int value)
	{
		type = mMainTabIndex;
		// Only tab 2 carries a value; every other tab reports -1.
		if (mMainTabIndex == 2)
		{
			value = mSelectCateId;
		}
		else
		{
			value = -1;
		}
	}
	#endregion

}
