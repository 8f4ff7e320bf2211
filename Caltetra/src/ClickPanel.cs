using UnityEngine;

/// <summary>
/// Sits on "Menu/UICenter". Its next and previous buttons call OnNextClick and OnPrevClick, which
/// flip the paged view that registered itself last, only when that view has a page on that side.
/// </summary>
public class ClickPanel : MonoBehaviour
{
    public static ClickPanel Instance;

    /// <summary>
    /// While set, a paged view hides the page counter when it resumes.
    /// </summary>
    public static bool toDetail = false;

    private IPageSwitch mPageSwitch;

    void Awake()
    {
        Instance = this;
    }

    /// <summary>
    /// A paged view registers itself on resume and clears this with null on pause.
    /// </summary>
    public void SetCurrPageSwither(IPageSwitch pageSwitch)
    {
        mPageSwitch = pageSwitch;
    }

    public void OnNextClick()
    {
        if (mPageSwitch != null && mPageSwitch.HasMoreNext())
        {
            mPageSwitch.SwitchToNext();
        }
    }

    public void OnPrevClick()
    {
        if (mPageSwitch != null && mPageSwitch.HasMorePrev())
        {
            mPageSwitch.SwitchToPrev();
        }
    }
}
