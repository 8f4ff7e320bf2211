/*
 * Carries the interacting GameObject for interactable object events, plus their handler delegate.
 */
namespace VRTK {
    using UnityEngine;

    public struct InteractableObjectEventArgs
    {
        public GameObject interactingObject;
    }
    public delegate void InteractableObjectEventHandler(object sender, InteractableObjectEventArgs e);
}
