/*
 * Drives a panel transition in which an Animator on this object moves two nodes, and each late
 * frame the current and previous panels follow those nodes and fade by their depth. PanelIn and
 * PanelOut fire animator triggers; the OnPanel methods set ImageLoader.WaitForUI and call the
 * listeners registered for that phase.
 */
using UnityEngine;

public class PanelSwitchCtrl : MonoBehaviour
{
    public Transform nodeFront;
    public Transform nodeBack;

    Transform mCurrPanel;
    Transform mPrevPanel;

    public delegate void PanelEvent();
    PanelEvent mPanelInStart;
    PanelEvent mPanelInEnd;
    PanelEvent mPanelOutStart;
    PanelEvent mPanelOutEnd;

    Animator mAnimator;

    void Awake()
    {
        mAnimator = GetComponent<Animator>();
    }

    void LateUpdate()
    {
        // Each follower must carry a CanvasGroup, or the alpha lines below fail.
        if (mCurrPanel != null)
        {
            mCurrPanel.localPosition = -nodeBack.position / UIManager.Instance.UIScale;
            // Alpha is 1 at depth 0 and 0 at depth -3.5; for example, z = -1.75 gives 0.5.
            mCurrPanel.GetComponent<CanvasGroup>().alpha = (3.5f + nodeBack.position.z) / 3.5f;
        }
        if (mPrevPanel != null)
        {
            // The previous panel moves only half the front node's offset.
            mPrevPanel.localPosition = -nodeFront.position / 2f / UIManager.Instance.UIScale;
            // Alpha is 1 at z = 0 and 0 at z = 4.
            mPrevPanel.GetComponent<CanvasGroup>().alpha = (4f - nodeFront.position.z) / 4f;
        }
    }

    public void SetFollowers(Transform curr, Transform prev)
    {
        mCurrPanel = curr;
        mPrevPanel = prev;
    }

    public void SetInListener(PanelEvent inStartListener, PanelEvent inEndListener)
    {
        mPanelInStart = inStartListener;
        mPanelInEnd = inEndListener;
    }

    public void SetOutListener(PanelEvent outStartListener, PanelEvent outEndListener)
    {
        mPanelOutStart = outStartListener;
        mPanelOutEnd = outEndListener;
    }

    /// <summary>
    /// This clears the listeners as well, so they must be set again after a reset.
    /// </summary>
    public void Reset()
    {
        mCurrPanel = null;
        mPrevPanel = null;
        mPanelInStart = null;
        mPanelInEnd = null;
        mPanelOutStart = null;
        mPanelOutEnd = null;
    }

    public void PanelIn()
    {
        // The Animator needs a trigger parameter with this exact name.
        mAnimator.SetTrigger("TriggerIn");
    }

    public void PanelOut()
    {
        mAnimator.SetTrigger("TriggerOut");
    }

    public void OnPanelInStart()
    {
        // WaitForUI stays true until OnPanelInEnd or OnPanelOutEnd sets it back to false.
        ImageLoader.WaitForUI = true;
        if (mPanelInStart != null)
        {
            mPanelInStart();
        }
    }

    public void OnPanelInEnd()
    {
        ImageLoader.WaitForUI = false;
        if (mPanelInEnd != null)
        {
            mPanelInEnd();
        }
    }

    public void OnPanelOutStart()
    {
        ImageLoader.WaitForUI = true;
        if (mPanelOutStart != null)
        {
            mPanelOutStart();
        }
    }

    public void OnPanelOutEnd()
    {
        ImageLoader.WaitForUI = false;
        if (mPanelOutEnd != null)
        {
            mPanelOutEnd();
        }
    }
}
