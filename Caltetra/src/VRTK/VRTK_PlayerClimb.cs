namespace VRTK
{
    using UnityEngine;

    /// <summary>
    /// Manages the PlayerClimb events.
    /// </summary>
    public struct PlayerClimbEventArgs
    {
        /// <summary>
        /// This has the same fields as ObjectInteractEventArgs but is a separate type and cannot be
        /// cast to it.
        /// </summary>
        public uint controllerIndex;
        public GameObject target;
    }

    public delegate void PlayerClimbEventHandler(object sender, PlayerClimbEventArgs e);
}
