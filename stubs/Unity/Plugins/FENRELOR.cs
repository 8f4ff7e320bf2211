// Stand-in for the FENRELOR pointer components (a VRTK-derived controller toolkit; the repo's
// Caltetra/src/FENRELOR holds only its UI pointer event args). Fenrelor_SimplePointer is a
// VRTK destination marker, so the control panel takes a controller that has only this pointer.
// It reports the object the host points it at, and its tip sits at the hit point.
using UnityEngine;

namespace FENRELOR
{
    public class Fenrelor_SimplePointer : VRTK.VRTK_DestinationMarker
    {
        public GameObject pointerTip;

        private void Awake()
        {
            if (pointerTip == null)
            {
                pointerTip = new GameObject("PointerTip");
                pointerTip.transform.SetParent(transform);
            }
        }

        // For the host: the object hit and the point where the ray hits it.
        public void PointAt(GameObject target, Vector3 hitPoint)
        {
            PointAt(target);
            pointerTip.transform.position = hitPoint;
        }

        public bool IsRaycastContainsGameObject(GameObject obj)
        {
            return PointsWithin(obj);
        }
    }

    public class Fenrelor_UIPointer : MonoBehaviour
    {
    }

    public class Fenrelor_EventSystemVRInput : MonoBehaviour
    {
    }
}
