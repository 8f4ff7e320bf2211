namespace VRTK
{
    using UnityEngine;

    /// <summary>
    /// Manages the player presence events.
    /// </summary>
    public struct PlayerPresenceEventArgs
    {
        public float fallDistance;
    }

    /// <summary>
    /// The struct is passed by value, so a handler changing fallDistance does not affect other
    /// handlers.
    /// </summary>
    public delegate void PlayerPresenceEventHandler(object sender, PlayerPresenceEventArgs e);
}
