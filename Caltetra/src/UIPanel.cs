/*
 * Panel base that holds externally set jump arguments for subclasses and requires each panel to
 * report its exit type and value.
 */
using UnityEngine;

public abstract class UIPanel : ContextMono
{
    private JumpArgs mJumpArgs;

    public void SetJumpArgs(JumpArgs args)
    {
        this.mJumpArgs = args;
    }

    protected JumpArgs GetJumpArgs()
    {
        return this.mJumpArgs;
    }

    public override void OnResume()
    {
    }

    public override void OnPause()
    {
    }

    public abstract void GetExitType(out int type, out int value);

    /// <summary>
    /// Ignores the back request while JumpUtil reports an unfinished animation.
    /// </summary>
    public virtual void Back() {

        if (JumpUtil.Instance.mIsAnimationFinished)
        {
            JumpUtil.Instance.Back();
        }

    }   
}
