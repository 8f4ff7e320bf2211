// Stand-in for the VRTK components the code uses (a VR controller toolkit; the repo's
// Caltetra/src/VRTK holds only its event args and delegates). A pointer reports the object the
// host points it at (PointAt); the controller raises TouchpadPressed when the host presses it
// (PressTouchpad).
using UnityEngine;
using UnityEngine.UI;

namespace VRTK
{
    public class VRTK_DestinationMarker : MonoBehaviour
    {
        private GameObject pointedObject;

        // For the host: the object the pointer's ray now hits (null for none).
        public void PointAt(GameObject target)
        {
            pointedObject = target;
        }

        // True when the object hit is obj or lies below it.
        protected bool PointsWithin(GameObject obj)
        {
            if (pointedObject == null || obj == null)
            {
                return false;
            }
            for (Transform t = pointedObject.transform; t != null; t = t.parent)
            {
                if (t.gameObject == obj)
                {
                    return true;
                }
            }
            return false;
        }
    }

    public class VRTK_SimplePointer : VRTK_DestinationMarker
    {
        public bool IsRaycastContainsGameObject(GameObject obj)
        {
            return PointsWithin(obj);
        }
    }

    public class VRTK_UIGraphicRaycaster : GraphicRaycaster
    {
    }

    public class VRTK_EventSystemVRInput : MonoBehaviour
    {
    }

    public class VRTK_ControllerEvents : MonoBehaviour
    {
        public event ControllerInteractionEventHandler TouchpadPressed;

        // For the host: a press of the touchpad at that axis position (y < 0 is its lower half).
        public void PressTouchpad(Vector2 touchpadAxis)
        {
            ControllerInteractionEventArgs e = new ControllerInteractionEventArgs();
            e.buttonPressure = 1f;
            e.touchpadAxis = touchpadAxis;
            if (TouchpadPressed != null)
            {
                TouchpadPressed(this, e);
            }
        }
    }
}
