/*
 * Splits loaded items into numbered pages whose sizes come from PageItemCount, and hands finished
 * pages to the view. GetPageAt serves a cached page, or it records the request and calls LoadData.
 * SchedulePage buffers incoming items into pages. DispatchData then delivers the pending requests
 * on the main thread and asks for more data while mHasNext holds.
 */
using System;
using System.Collections.Generic;

public abstract class AbstractPagePresenter<I> : BasePresenter, IPresenter, IPagePresenter
{
	protected IPageView<I> mView;

	protected List<I> mUnScheduleItems;

	protected List<List<I>> mPageList;

	protected List<int> mPagesToGet;

	protected bool mHasNext;

	protected int mTotalNum;

	protected int mPageCount;

	public AbstractPagePresenter()
	{
		mUnScheduleItems = new List<I>();
		mPageList = new List<List<I>>();
		mPagesToGet = new List<int>();
		mHasNext = true;
		// -1 marks the page count as unknown until the first page is scheduled.
		mPageCount = -1;
	}

	public abstract void LoadData();

	protected void SchedulePage(bool isFirstPage, List<I> datas)
	{
		if (isFirstPage)
		{
			mUnScheduleItems.Clear();
			mPageList.Clear();
			int itemCount = 0;
			// Counts the pages needed to cover mTotalNum: with 10 items and 4 per page, the total
			// goes 4, 8, 12 while the count goes 1, 2, 3, so it stops at 3. Zero items give 0.
			for (mPageCount = 0; itemCount < mTotalNum; itemCount += PageItemCount(mPageCount - 1))
			{
				mPageCount++;
			}
		}
		mUnScheduleItems.AddRange(datas);
		int pageSize = PageItemCount(mPageList.Count);
		int start = 0;
		while (start + pageSize <= mUnScheduleItems.Count)
		{
			mPageList.Add(mUnScheduleItems.GetRange(start, pageSize));
			start += pageSize;
			pageSize = PageItemCount(mPageList.Count);
		}
		// Items past the last full page stay buffered for the next call, unless no more data
		// follows, in which case they form a final short page.
		mUnScheduleItems.RemoveRange(0, start);
		if (!mHasNext && mUnScheduleItems.Count > 0)
		{
			mPageList.Add(mUnScheduleItems.GetRange(0, mUnScheduleItems.Count));
			mUnScheduleItems.Clear();
		}
	}

	protected void DispatchData()
	{
		int i = 0;
		while (i < mPagesToGet.Count)
		{
			int pageNum = mPagesToGet[i];
			if (pageNum < mPageList.Count)
			{
				DoOnMainThread.Enqueue(delegate
				{
					if (mView != null)
					{
						mView.OnGetPage(pageNum, mPageList[pageNum]);
					}
				});
				// Removing the entry instead of advancing i leaves the index on the next request.
				mPagesToGet.RemoveAt(i);
			}
			else
			{
				i++;
			}
		}
		if (mPagesToGet.Count <= 0)
		{
			return;
		}
		// Requests that are still unmet trigger another load while data remains. Otherwise they
		// can never be met and are dropped.
		if (mHasNext)
		{
			DoOnMainThread.Enqueue(delegate
			{
				LoadData();
			});
		}
		else
		{
			mPagesToGet.Clear();
		}
	}

	public int PageCount()
	{
		return mPageCount;
	}

	public void GetPageAt(int pageNum)
	{
		if (pageNum >= 0 && (mHasNext || pageNum < mPageCount))
		{
			if (pageNum < mPageList.Count)
			{
				mView.OnGetPage(pageNum, mPageList[pageNum]);
				mPagesToGet.Remove(pageNum);
			}
			else
			{
				mPagesToGet.Add(pageNum);
				LoadData();
			}
		}
	}

	public abstract int PageItemCount(int pageNum);

	public virtual void OnPageExposure(int pageNum)
	{
	}

	public override void OnDettachToUI()
	{
		mView = null;
	}
}
