// Stand-in for GazeInputModule and IGazePointer (the Google Cardboard SDK's gaze input). The host
// says what the gaze hits (GazeAt); each frame the module tells the gaze pointer that it entered,
// stays on (with the time so far) or left that object.
using UnityEngine;
using UnityEngine.EventSystems;

public interface IGazePointer
{
    void OnGazeEnabled();
    void OnGazeDisabled();
    void OnGazeEnter(Camera camera, GameObject targetObject, Vector3 intersectionPosition, bool isInteractive);
    void OnGazeStay(Camera camera, GameObject targetObject, Vector3 intersectionPosition, bool isInteractive, float stayTime);
    void OnGazeExit(Camera camera, GameObject targetObject);
    void OnGazePressed(Camera camera);
    void OnGazeReleased(Camera camera);
}

public class GazeInputModule : BaseInputModule
{
    public static IGazePointer gazePointer;

    private GameObject gazeTarget;
    private Vector3 gazePoint;
    private GameObject currentTarget;
    private float stayTime;

    // For the host: the object the gaze now hits (null for none) and where it hits it.
    public void GazeAt(GameObject target, Vector3 hitPoint)
    {
        gazeTarget = target;
        gazePoint = hitPoint;
    }

    private void Update()
    {
        if (gazePointer == null)
        {
            return;
        }
        Camera camera = Camera.main;
        if (currentTarget != gazeTarget)
        {
            if (currentTarget != null)
            {
                gazePointer.OnGazeExit(camera, currentTarget);
            }
            currentTarget = gazeTarget;
            stayTime = 0f;
            if (currentTarget != null)
            {
                gazePointer.OnGazeEnter(camera, currentTarget, gazePoint, true);
            }
        }
        else if (currentTarget != null)
        {
            stayTime += Time.deltaTime;
            gazePointer.OnGazeStay(camera, currentTarget, gazePoint, true, stayTime);
        }
    }
}
