/*
 * Gives presenters no-op attach and detach hooks to override as needed.
 */
using UnityEngine;

public abstract class BasePresenter : IPresenter
{
    public virtual void OnAttachToUI() { }
    public virtual void OnDettachToUI() { }
}
