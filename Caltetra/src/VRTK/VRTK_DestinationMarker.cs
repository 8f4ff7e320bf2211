/*
 * Defines what a destination marker event reports (distance, target transform, destination point,
 * teleport flag and controller index) and its handler delegate.
 */
namespace VRTK
{
    using UnityEngine;

    public struct DestinationMarkerEventArgs
    {
        public float distance;
        public Transform target;
        public Vector3 destinationPosition;
        public bool enableTeleport;
        public uint controllerIndex;
    }
    public delegate void DestinationMarkerEventHandler(object sender, DestinationMarkerEventArgs e);
}
