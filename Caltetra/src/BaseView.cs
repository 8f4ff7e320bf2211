/*
 * Ties a view's lifecycle to its presenter P, which is notified only after a subclass assigns
 * mPresenter; the error, loading, pause and resume hooks are empty.
 */
using UnityEngine;

public class BaseView<P> : ContextMono, IView<P> where P : IPresenter
{
    protected P mPresenter;

    protected virtual void OnEnable()
    {
        if (mPresenter !=null)
        {
            mPresenter.OnAttachToUI();
        }
    }

    /// <summary>
    /// Detach runs only on destroy, so re-enabling after a disable calls attach again without a
    /// detach in between.
    /// </summary>
    protected virtual void OnDestroy()
    {
        if (mPresenter != null)
        {
            mPresenter.OnDettachToUI();
        }
    }

    public virtual void OnError(int errorCode, string msg)
    {
    }

    public virtual void ShowLoading()
    {
    }

    public virtual void HideLoading()
    {
    }

    public override void OnPause()
    {
    }

    public override void OnResume()
    {
    }
}
