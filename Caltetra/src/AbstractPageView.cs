/*
 * Drives a three-slot paged view in which the child objects carrying a UILayout form a ring of
 * page containers: one slot shows the current page and the other two hold the previous and next
 * pages. Derived views receive page data in OnGetPage, build objects from it and hand them to
 * SetPageContent, which picks the slot from the page number's offset to the current page.
 * SwitchToNext and SwitchToPrev start the PagesMoveAnim slide. Its completion callback rotates the
 * ring index, shifts the page number and asks the presenter for the page beyond the new current
 * one. OnResume and OnPause attach this view to, and detach it from, ClickPanel and the PageCount
 * display.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public abstract class AbstractPageView<P, I> : BaseView<P>, IView<IPagePresenter>, IPageView<I>, IPageSwitch where P : IPagePresenter
{
    /// <summary>
    /// Page slots in sibling order; the ring arithmetic below works modulo 3, so three entries are
    /// expected.
    /// </summary>
    protected List<GameObject> mChildrenPage;
    /// <summary>
    /// Index into mChildrenPage of the slot showing the current page; the next page sits at +1 and
    /// the previous one at +2, modulo 3.
    /// </summary>
    protected int mCurrChildIndex;
    /// <summary>
    /// Zero-based number of the page currently shown; SetPageContent measures every incoming page
    /// against it.
    /// </summary>
    protected int mCurrPageNum;
    /// <summary>
    /// Set when the page after the current one (or before it, for mHasMorePrev) is delivered into
    /// its slot, and reset by the switch callbacks; read back through HasMoreNext and HasMorePrev.
    /// </summary>
    protected bool mHasMoreNext;
    protected bool mHasMorePrev;
    /// <summary>
    /// False while a slide animation runs; both switch methods ignore calls until the completion
    /// callback sets it back.
    /// </summary>
    private bool mIsPageAnimPlayOver = true;
    private PagesMoveAnim pagesMoveAnim;
    private GameObject PageAnim;
    /// <summary>
    /// One shared object serves for both the empty-page message and the loading text; OnError,
    /// ShowLoading, HideLoading and DestroyEmptyPage replace or destroy it.
    /// </summary>
    protected GameObject mErrorPage;

    public abstract void OnGetPage(int pageNum, List<I> items);
    protected override void OnEnable()
    {
        base.OnEnable();
        OnResume();
    }

    /// <summary>
    /// Makes this view the target of ClickPanel page switching and shows the counter, with a total
    /// of 0 while no presenter exists; when ClickPanel.toDetail is set the counter is hidden again
    /// straight away.
    /// </summary>
    public override void OnResume()
    {
        if (ClickPanel.Instance != null)
        {
            ClickPanel.Instance.SetCurrPageSwither(this);
        }
        if (PageCount.Instance != null)
        {
            PageCount.Instance.ShowPage(true, mPresenter == null ? 0 : mPresenter.PageCount(), mCurrPageNum);
        }
        if (ClickPanel.toDetail && PageCount.Instance != null)
        {
            PageCount.Instance.SetIsShow(false);
        }
    }

    public override void OnPause()
    {
        if (ClickPanel.Instance != null)
        {
            ClickPanel.Instance.SetCurrPageSwither(null);
        }
        if (PageCount.Instance != null)
        {
            PageCount.Instance.ShowPage(false, 0, 0);
        }
    }

    /// <summary>
    /// Paired with OnEnable, so deactivating the view releases ClickPanel and hides the counter.
    /// </summary>
    protected virtual void OnDisable()
    {
        OnPause();
    }

    protected virtual void Start()
    {
        // The slide animator is optional: without it the switch methods still empty a slot but
        // never rotate the ring.
        if (GameObject.Find("PagesSlider") && GameObject.Find("PagesSlider/PagesSwitch"))
        {
            PageAnim = GameObject.Find("PagesSlider/PagesSwitch");
            if (PageAnim != null)
            {
                pagesMoveAnim = PageAnim.GetComponent<PagesMoveAnim>();
                if (pagesMoveAnim == null)
                {
                    Debug.LogError("Can Not Find PagesMoveAnim");
                }
            }
            else
            {
                Debug.LogError("Can Not Find Gameobject PagesSwitch");
            }
        }
        mChildrenPage = new List<GameObject>();
        // Only direct children with a UILayout become page slots, kept in sibling order.
        foreach (Transform node in transform)
        {
            //通过查找是否有UI
            UILayout layout = node.GetComponent<UILayout>();
            if (layout != null)
            {
                mChildrenPage.Add(node.gameObject);
            }
        }
        mCurrPageNum = 0;
        // With three slots this is 1, so at start slot 0 takes the previous page and slot 2 the
        // next one.
        mCurrChildIndex = mChildrenPage.Count / 2;
        // Moving the current slot to the end of its parent draws it over the other two slots.
        mChildrenPage[mCurrChildIndex].GetComponent<RectTransform>().SetAsLastSibling();
    }

    /// <summary>
    /// 设置指定Page的内容
    /// </summary>
    protected virtual void SetPageContent(int pageNum, List<GameObject> content)
    {
        // Needs Start to have built mChildrenPage, and needs mPresenter and PageCount.Instance to
        // be set.
        PageCount.Instance.ShowPage(true, mPresenter.PageCount(), mCurrPageNum);
        //第一页时进行埋点
        if (mCurrPageNum == 0)
        {
            // This runs for every delivery while page 0 is current, including the one that puts
            // page 1 into the next slot.
            mPresenter.OnPageExposure(mCurrPageNum);
        }
        // The offset is -1, 0 or 1 for the previous, current or next slot; only -1 and 1 mark that
        // a neighbour exists.
        int offset = pageNum - mCurrPageNum;
        if (offset == -1)
        {
            mHasMorePrev = true;
        }
        else if (offset == 1)
        {
            mHasMoreNext = true;
        }
        // Adding 3 keeps the sum non-negative: with current slot 1, offset -1 gives (1-1+3)%3 = 0
        // and offset 1 gives (1+1+3)%3 = 2.
        GameObject page = mChildrenPage[(mCurrChildIndex + offset + 3) % 3];
        UILayout layout = page.GetComponent<UILayout>();
        foreach (GameObject item in content)
        {
            // Each item is moved under the slot's layout and reset to zero local position and
            // rotation and unit scale before Relayout arranges them.
            item.transform.SetParent(layout.transform);
            item.transform.localPosition = Vector3.zero;
            item.transform.localEulerAngles = Vector3.zero;
            item.transform.localScale = Vector3.one;
        }
        layout.Relayout();
    }

    /// <summary>
    /// 下一页
    /// </summary>
    public void SwitchToNext() //下一页
    {
        // Ignored while an earlier slide has not completed.
        if (mIsPageAnimPlayOver)
        {
            if (pagesMoveAnim != null)
            {
                mIsPageAnimPlayOver = false;
                // The three slots are handed over in ring order, starting from the current one.
                pagesMoveAnim.SetNextFollowers(
                    mChildrenPage[mCurrChildIndex % 3].transform,
                    mChildrenPage[(mCurrChildIndex + 1) % 3].transform,
                    mChildrenPage[(mCurrChildIndex + 2) % 3].transform);

                //设置动画监听事件
                pagesMoveAnim.SetListener(null, new PagesMoveAnim.PanelEvent(() =>
                {
                    // Runs when the slide finishes; the ring rotates first, so the exposure report
                    // uses the new page number.
                    OnNextPagesDetails();
                    mPresenter.OnPageExposure(mCurrPageNum);

                }));

                pagesMoveAnim.PanelToLeft();
            }
            // The slot two ahead holds the previous page. It is emptied now because after the
            // rotation it becomes the next slot and receives the prefetched page.
            var nextNextPage = mChildrenPage[(mCurrChildIndex + 2) % 3];
            nextNextPage.GetComponent<UILayout>().DestroyChildren();
        }
    }

    public void TitleActive()
    {
    }

    /// <summary>
    /// Completion step of a forward switch, called from the animator callback; it releases
    /// mIsPageAnimPlayOver at the end.
    /// </summary>
    public void OnNextPagesDetails()
    {
        //将第三个页放在第一个页之后
        mCurrChildIndex = (mCurrChildIndex + 1) % 3;
        mCurrPageNum++;

        mChildrenPage[mCurrChildIndex].GetComponent<RectTransform>().SetAsLastSibling();

        // Turns on child 2 of each item in the visible slot, plus child 4 for
        // SpecialTopicVideoImage items, and the two loops below turn the same children off in the
        // hidden slots.
        foreach (Transform node in mChildrenPage[mCurrChildIndex].transform)
        {
            if (node.GetChild(2) != null && node.GetChild(2).gameObject != null)
            {
                node.GetChild(2).gameObject.SetActive(true);
            }
            if (node.gameObject.name.Contains("SpecialTopicVideoImage") && node.GetChild(4) != null)
            {
                node.GetChild(4).gameObject.SetActive(true);
            }
        }

        foreach (Transform node in mChildrenPage[(mCurrChildIndex + 1) % 3].transform)
        {
            if (node.GetChild(2) != null && node.GetChild(2).gameObject != null)
            {
                node.GetChild(2).gameObject.SetActive(false);
            }
            if (node.gameObject.name.Contains("SpecialTopicVideoImage") && node.GetChild(4) != null)
            {
                node.GetChild(4).gameObject.SetActive(false);
            }
        }

        foreach (Transform node in mChildrenPage[(mCurrChildIndex + 2) % 3].transform)
        {
            if (node != null && node.GetChild(2) != null && node.GetChild(2).gameObject != null)
            {
                node.GetChild(2).gameObject.SetActive(false);
            }
            if (node.gameObject.name.Contains("SpecialTopicVideoImage") && node.GetChild(4) != null)
            {
                node.GetChild(4).gameObject.SetActive(false);
            }
        }

        // The new next slot stays empty until GetPageAt delivers into it through SetPageContent,
        // which sets mHasMoreNext again.
        mHasMorePrev = true;
        mHasMoreNext = false;

        PageCount.Instance.SetCurrPage(mCurrPageNum);

        // Prefetches the following page only if it exists. With a total of 5, arriving at page 3
        // requests page 4; arriving at page 4 requests nothing, and mHasMoreNext stays false.
        if (mPresenter.PageCount() >= 0 && (mCurrPageNum + 1) < mPresenter.PageCount())
        {
            mPresenter.GetPageAt(mCurrPageNum + 1);
        }
        mIsPageAnimPlayOver = true;
    }

    /// <summary>
    /// 上一页
    /// </summary>
    public void SwitchToPrev() //上一页
    {
        if (mIsPageAnimPlayOver)
        {           
            if (pagesMoveAnim)
            {
                mIsPageAnimPlayOver = false;

                pagesMoveAnim.SetFollowers(
                    mChildrenPage[mCurrChildIndex % 3].transform,
                    mChildrenPage[(mCurrChildIndex + 1) % 3].transform,
                    mChildrenPage[(mCurrChildIndex + 2) % 3].transform);

                pagesMoveAnim.SetPrevListener(null, new PagesMoveAnim.PanelEvent(() =>
                {
                    OnPrevPagesDetails();
                    mPresenter.OnPageExposure(mCurrPageNum);

                }));
                pagesMoveAnim.PanelToRight();
            }

            // The next slot is emptied because after the backward rotation it becomes the previous
            // slot and receives page mCurrPageNum - 1.
            var prevNextPage = mChildrenPage[(mCurrChildIndex + 1) % 3];
            prevNextPage.GetComponent<UILayout>().DestroyChildren();
        }
    }

    /// <summary>
    /// Completion step of a backward switch: adding 2 modulo 3 steps the ring back one slot, so a
    /// current index of 0 becomes 2.
    /// </summary>
    public void OnPrevPagesDetails()
    {
        //将再最后一个页放在第一个页之后
        mCurrChildIndex = (mCurrChildIndex + 2) % 3;
        mCurrPageNum--;

        mChildrenPage[mCurrChildIndex].GetComponent<RectTransform>().SetAsLastSibling();

        foreach (Transform node in mChildrenPage[mCurrChildIndex].transform)
        {
           
            if (node.GetChild(2) != null && node.GetChild(2).gameObject != null)
            {             
                node.GetChild(2).gameObject.SetActive(true);
            }
            if (node.gameObject.name.Contains("SpecialTopicVideoImage") && node.GetChild(4) != null)
            {
                node.GetChild(4).gameObject.SetActive(true);
            }
        }

        foreach (Transform node in mChildrenPage[(mCurrChildIndex + 1) % 3].transform)
        {
            if (node.GetChild(2) != null && node.GetChild(2).gameObject != null)
            {
                node.GetChild(2).gameObject.SetActive(false);
            }
            if (node.gameObject.name.Contains("SpecialTopicVideoImage") && node.GetChild(4) != null)
            {
                node.GetChild(4).gameObject.SetActive(false);
            }
        }

        foreach (Transform node in mChildrenPage[(mCurrChildIndex + 2) % 3].transform)
        {
            if (node.GetChild(2) != null && node.GetChild(2).gameObject != null)
            {
                node.GetChild(2).gameObject.SetActive(false);
            }
            if (node.gameObject.name.Contains("SpecialTopicVideoImage") && node.GetChild(4) != null)
            {
                node.GetChild(4).gameObject.SetActive(false);
            }
        }

        // The new previous slot stays empty until its page arrives; the next slot still holds the
        // page just left.
        mHasMoreNext = true;
        mHasMorePrev = false;

        PageCount.Instance.SetCurrPage(mCurrPageNum);

        // Page 0 has no predecessor, so nothing is requested and mHasMorePrev stays false.
        if (mCurrPageNum > 0)
        {
            mPresenter.GetPageAt(mCurrPageNum - 1);
        }
        mIsPageAnimPlayOver = true;
    }

    /// <summary>
    /// 是否有下一页
    /// </summary>
    public bool HasMoreNext()
    {
        return mHasMoreNext;
    }
    /// <summary>
    /// 是否有上一页
    /// </summary>
    public bool HasMorePrev()
    {
        return mHasMorePrev;
    }

    public override void OnError(int errorCode, string msg)
    {
        // Only the no-data code shows a message, and other codes are ignored. Any earlier message
        // or loading object is destroyed and a fresh empty-page object shows msg.
        if (errorCode == Constants.ResultCode.ERROR_NO_DATA)
        {
            UnityEngine.Object.Destroy(mErrorPage);
            mErrorPage = UIResourceLoader.getTypeImage(UIResourceType.EmptyPage);
            mErrorPage.transform.SetParent(transform);
            mErrorPage.transform.localScale = Vector3.one;
            mErrorPage.transform.localEulerAngles = Vector3.zero;
            mErrorPage.GetComponent<Text>().text = msg;
            mErrorPage.GetComponent<UIItem>().Relayout();
        }
    }

    public void DestroyEmptyPage()
    {
        if (mErrorPage != null)
        {
        UnityEngine.Object.Destroy(mErrorPage);
        }
    }

    /// <summary>
    /// Reuses the shared message object if one exists and replaces its text with the loading text.
    /// </summary>
    public override void ShowLoading()
    {
        if (mErrorPage == null)
        {
            mErrorPage = UIResourceLoader.getTypeImage(UIResourceType.EmptyPage);
        }
        mErrorPage.transform.SetParent(transform);
        mErrorPage.transform.localScale = Vector3.one;
        mErrorPage.transform.localEulerAngles = Vector3.zero;
        mErrorPage.GetComponent<Text>().text = Constants.IS_LOADING;
        mErrorPage.GetComponent<UIItem>().Relayout();
    }

    /// <summary>
    /// Destroys the shared object whatever text it shows, so this also removes an error message.
    /// </summary>
    public override void HideLoading()
    {
        if (mErrorPage != null)
        {
            UnityEngine.Object.Destroy(mErrorPage);
        }
    }
}
