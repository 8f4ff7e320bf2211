namespace VRTK
{
    using UnityEngine;

    /// <summary>
    /// Manages the interactable object events.
    /// </summary>
    public struct ObjectInteractEventArgs
    {
        /// <summary>
        /// This has the same fields as PlayerClimbEventArgs but is a separate type, so values must
        /// be copied field by field to pass between them.
        /// </summary>
        public uint controllerIndex;
        public GameObject target;
    }
    public delegate void ObjectInteractEventHandler(object sender, ObjectInteractEventArgs e);
}
