/*
 * Base MonoBehaviour with empty pause and resume hooks for subclasses.
 */
using UnityEngine;

public abstract class ContextMono : MonoBehaviour
{
    public virtual void OnPause() { }
    public virtual void OnResume() { }
}
