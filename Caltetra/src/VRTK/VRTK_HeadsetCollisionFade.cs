/*
 * Carries the collider and transform involved in a headset collision, along with their handler
 * delegate.
 */
namespace VRTK
{
    using UnityEngine;

    // events
    public struct HeadsetCollisionEventArgs
    {
        public Collider collider;
        public Transform currentTransform;
    }
    public delegate void HeadsetCollisionEventHandler(object sender, HeadsetCollisionEventArgs e);

}
