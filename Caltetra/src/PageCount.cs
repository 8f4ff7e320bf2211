using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows "n / total" for the paged view in front, in the Text on its object. The text is empty
/// unless the view asks to show it, no panel has hidden it and the total is known.
/// </summary>
[RequireComponent(typeof(Text))]
public class PageCount : MonoBehaviour
{
    public static PageCount Instance;

    private bool mShowPage = false;
    private bool mIsShow = true;
    private int mTotal;
    private int mCurrPage;

    void Awake()
    {
        Instance = this;
    }

    /// <summary>
    /// currPage counts from 0 and is shown counting from 1.
    /// </summary>
    public void ShowPage(bool show, int total, int currPage)
    {
        mShowPage = show;
        mTotal = total;
        mCurrPage = currPage;
        Refresh();
    }

    public void SetCurrPage(int currPage)
    {
        mCurrPage = currPage;
        Refresh();
    }

    /// <summary>
    /// Panels that cover the paged views hide the counter with this while they show.
    /// </summary>
    public void SetIsShow(bool isShow)
    {
        mIsShow = isShow;
        Refresh();
    }

    private void Refresh()
    {
        // A total of 0 or -1 means nothing is loaded yet.
        bool visible = mShowPage && mIsShow && mTotal > 0;
        GetComponent<Text>().text = visible ? (mCurrPage + 1) + " / " + mTotal : string.Empty;
    }
}
