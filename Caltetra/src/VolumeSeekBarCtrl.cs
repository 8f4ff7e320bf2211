using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

/// <summary>
/// The volume bar, on "VolumeSlider" beside its Slider (value 0..1). While the pointer drags it,
/// the bar follows the pointer's tip (mColliderPosInWorld) and sets the player's volume.
/// </summary>
public class VolumeSeekBarCtrl : MonoBehaviour
{
    public MediaPlayerCtrl m_srcVideo;

    // Where the pointer's tip is, in world space; set each frame by the pointer's listener.
    [HideInInspector]
    public Vector3 mColliderPosInWorld;

    private PointerEventData mPointerEventData;

    private Slider mSlider;

    private void Start()
    {
        mSlider = GetComponent<Slider>();
        if (m_srcVideo == null)
        {
            m_srcVideo = GameObject.Find("MediaPlay").transform.Find("Sphere").GetComponent<MediaPlayerCtrl>();
        }
    }

    public void OnPointerDown(PointerEventData eventData)
    {
        mPointerEventData = eventData;
    }

    private void Update()
    {
        if (mPointerEventData != null && mPointerEventData.dragging)
        {
            mSlider.value = VideoSeekBarCtrl.SliderValueAt(transform, mColliderPosInWorld);
            m_srcVideo.SetVolume(mSlider.value);
        }
    }
}
