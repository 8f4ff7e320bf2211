/*
 * Moves up to three page panels along with an Animator-driven swipe. PanelToLeft and PanelToRight
 * only fire the ToLeft and ToRight triggers; panels follow the swipe only after SetNextFollowers
 * or SetFollowers registers them and turns on one of two follow modes. In LateUpdate, the active
 * mode copies the positions of the pagesAnim anchors, scaled by UIManager.Instance.UIScale, into
 * each panel and its UILayout. PanelToLeftEnd and PanelToRightEnd call the registered end
 * callback, dim the panels and clear all state through Reset.
 */
using UnityEngine;
using UnityEngine.UI;

public class PagesMoveAnim : MonoBehaviour
{
    /// <summary>
    /// Anchor transforms moved by the animation; the next-follow mode reads index 3, so it needs at
    /// least four entries.
    /// </summary>
    public Transform[] pagesAnim;
    private Transform[] pagesMove = new Transform[3];

    public delegate void PanelEvent();

    private Animator mAnimator;

    private Transform CurPanel;
    private Transform PrevPanel;
    private Transform NextPanel;

    private PanelEvent mPanelOutStart;
    private PanelEvent mPanelOutEnd;
    private PanelEvent mPanelPrevOutStart;
    private PanelEvent mPanelPrevOutEnd;

    bool SetNextFollower = false;
    bool SetPrevFollower = false;
    // Use this for initialization
    void Start()
    {
        mAnimator = GetComponent<Animator>();

    }

    public void SetListener(PanelEvent outStartListener, PanelEvent outEndListener)
    {
        mPanelOutStart = outStartListener;
        mPanelOutEnd = outEndListener;
    }

    public void SetPrevListener(PanelEvent outStartListener, PanelEvent outEndListener)
    {
        mPanelPrevOutStart = outStartListener;
        mPanelPrevOutEnd = outEndListener;
    }

    /// <summary>
    /// Ends a leftward move: runs the end callback set by SetListener, dims the current and
    /// previous panels to 0.4, then resets. The next panel keeps the alpha of 1 given in
    /// SetNextFollowers.
    /// </summary>
    public void PanelToLeftEnd()
    {
        if (mPanelOutEnd != null)
        {
            mPanelOutEnd();
        }
        if (CurPanel)
            CurPanel.GetComponent<CanvasGroup>().alpha = 0.4f;
        if (PrevPanel)
            PrevPanel.GetComponent<CanvasGroup>().alpha = 0.4f;

        Reset();
    }

    public void PanelToRightEnd()
    {
        if (mPanelPrevOutEnd != null)
        {
            mPanelPrevOutEnd();
        }
        if (CurPanel)
            CurPanel.GetComponent<CanvasGroup>().alpha = 0.4f;
        if (NextPanel)
            NextPanel.GetComponent<CanvasGroup>().alpha = 0.4f;

        Reset();
    }

    public void PanelToLeft()
    {
        mAnimator.SetTrigger("ToLeft");

    }

    public void PanelToRight()
    {
        mAnimator.SetTrigger("ToRight");
    }

    /// <summary>
    /// LateUpdate runs after the Animator has applied this frame's pose, so the anchors already
    /// hold current positions. Next mode puts cur on anchor 0, next on 1 and prev on 3; previous
    /// mode puts prev on 0, cur on 1 and next on 2. Each anchor's world position is divided by
    /// UIScale, so an anchor at x 2.0 with UIScale 0.01 gives a local x of 200.
    /// </summary>
    void LateUpdate()
    {
        if (SetNextFollower)
        {
            if (CurPanel != null)
            {
                CurPanel.localPosition = (pagesAnim[0].position) / UIManager.Instance.UIScale;
                CurPanel.GetComponent<UILayout>().position = CurPanel.localPosition;
            }
            if (NextPanel != null)
            {
                NextPanel.localPosition = pagesAnim[1].position / UIManager.Instance.UIScale;
                NextPanel.GetComponent<UILayout>().position = NextPanel.localPosition;
            }
            if (PrevPanel != null)
            {
                PrevPanel.localPosition = pagesAnim[3].position / UIManager.Instance.UIScale;
                PrevPanel.GetComponent<UILayout>().position = PrevPanel.localPosition;
            }
        }
        else if (SetPrevFollower)
        {
            if (CurPanel != null)
            {
                CurPanel.localPosition = (pagesAnim[1].position) / UIManager.Instance.UIScale;
                CurPanel.GetComponent<UILayout>().position = CurPanel.localPosition;
            }
            if (NextPanel != null)
            {
                NextPanel.localPosition = (pagesAnim[2].position) / UIManager.Instance.UIScale;
                NextPanel.GetComponent<UILayout>().position = NextPanel.localPosition;
            }
            if (PrevPanel != null)
            {
                PrevPanel.localPosition = (pagesAnim[0].position) / UIManager.Instance.UIScale;
                PrevPanel.GetComponent<UILayout>().position = PrevPanel.localPosition;
            }
        }
    }

    //设置下一级皮影位置跟随
    public void SetNextFollowers(Transform curr, Transform next, Transform prev)
    {
        // next must not be null, since it is made fully opaque here; cur and prev may be null, and
        // LateUpdate and the end methods then skip them.
        SetNextFollower = true;
        CurPanel = curr;
        PrevPanel = prev;
        NextPanel = next;
        NextPanel.GetComponent<CanvasGroup>().alpha = 1;
    }

    //设置上一级皮影位置跟随
    public void SetFollowers(Transform curr, Transform next, Transform prev)
    {
        SetPrevFollower = true;
        CurPanel = curr;
        PrevPanel = prev;
        NextPanel = next;
        PrevPanel.GetComponent<CanvasGroup>().alpha = 1;
    }



    public void Reset()
    {
        CurPanel = null;
        PrevPanel = null;
        NextPanel = null;

        mPanelOutStart = null;
        mPanelOutEnd = null;
        mPanelPrevOutStart = null;
        mPanelPrevOutEnd = null;

        SetNextFollower = false;
        SetPrevFollower = false;
    }
}
