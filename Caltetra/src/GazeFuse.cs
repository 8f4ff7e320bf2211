using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using DG.Tweening;

// Turns the pointer reticle into a Gaze Button that can be activated by
// looking at it for a set length of time.
public class GazeFuse : MonoBehaviour, IGazePointer
{
    public Image center; // The center point
    public Image progress; // The progress image, to be filled radially
    public Transform cameraTransform;
    public float distanceScale;
    private float distance;
    private Vector3 targetPosition;


    public void OnGazeDisabled()
    {
    }


    public void OnGazeEnabled()
    {
    }


    public void OnGazeExit(Camera camera, GameObject targetObject)
    {
        progress.fillAmount = 0.0f;
        center.transform.DOScale(new Vector3(0.6F, 0.6F, 0.6F), 0.5F);    
    }

    //进入事件
    public void OnGazeEnter(Camera camera, GameObject targetObject, Vector3 intersectionPosition, bool isInteractive)
    {
        progress.fillAmount = 0.0f;
        // Distance is taken only on enter, so it stays fixed while the gaze moves across the same
        // object.
        distance = (intersectionPosition - cameraTransform.position).magnitude;
        // The centre is full size only over interactive targets; otherwise it shrinks to 0.6, as
        // on exit.
        if (isInteractive)
        {
            center.transform.DOScale(Vector3.one, 0.5F);
        }
        else
        {
            center.transform.DOScale(new Vector3(0.6F, 0.6F, 0.6F), 0.5F);
        }
    }

    public void OnGazeStay(Camera camera, GameObject targetObject, Vector3 intersectionPosition, bool isInteractive, float stayTime)
    {
        // The fill reaches 1 after 1.5 s of gaze, e.g. 0.75 s gives 0.5; Image clamps values above
        // 1.
        progress.fillAmount = stayTime / 1.5F;
    }

    public void OnGazeReleased(Camera camera)
    {
        
    }

    public void OnGazePressed(Camera camera)
    {
       
    }

    private void OnEnable()
    {
        // Attach to the GazeInputModule component.
        GazeInputModule.gazePointer = this;
    }

    private void UpdateGazePoint()
    {
        // Scale grows linearly with distance, keeping the reticle's apparent size roughly
        // constant.
        float scale = distance * distanceScale;
        // The reticle sits at 70% of the hit distance, e.g. 7 m for a 10 m hit, so it stays in
        // front of the surface.
        transform.position = cameraTransform.position + cameraTransform.forward * (distance * 0.7f);
        transform.rotation = cameraTransform.rotation;
        transform.localScale = new Vector3(scale, scale, scale);
    }

    private void Update()
    {
        UpdateGazePoint();
    }

    private void OnDisable()
    {
        // Release this object from the GazeInputModule component (if it
        // hasn't been reassigned).
        if (GazeInputModule.gazePointer == this)
            GazeInputModule.gazePointer = null;
    }   
}
