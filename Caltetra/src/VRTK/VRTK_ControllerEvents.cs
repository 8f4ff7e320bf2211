/*
 * Defines the data sent with controller input events (controller index, button pressure, touchpad
 * axis and touchpad angle) and the matching handler delegate.
 */
namespace VRTK {
    using UnityEngine;

    // event
    /**
    * event about trackpad's position \ angle \ button pressure
    **/
    public struct ControllerInteractionEventArgs
    {
        public uint controllerIndex;
        public float buttonPressure;
        public Vector2 touchpadAxis;
        public float touchpadAngle;
    }
    public delegate void ControllerInteractionEventHandler(object sender, ControllerInteractionEventArgs e);
}
