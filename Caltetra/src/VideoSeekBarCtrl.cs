using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

/// <summary>
/// The video seek bar, on "VideoSlider" beside its Slider (value 0..1 of the duration). The bar
/// follows the player's position; while the pointer drags it, it follows the pointer's tip
/// (mColliderPosInWorld) instead and the player seeks there.
/// </summary>
public class VideoSeekBarCtrl : MonoBehaviour
{
    public MediaPlayerCtrl m_srcVideo;

    // The pointer's event data from the press on the bar; its dragging tells whether a drag is on.
    [HideInInspector]
    public PointerEventData pointeEventData;

    // Where the pointer's tip is, in world space; set each frame by the pointer's listener.
    [HideInInspector]
    public Vector3 mColliderPosInWorld;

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
        pointeEventData = eventData;
    }

    private void Update()
    {
        if (pointeEventData != null && pointeEventData.dragging)
        {
            float value = SliderValueAt(transform, mColliderPosInWorld);
            if (value != mSlider.value)
            {
                mSlider.value = value;
                m_srcVideo.SetSeekBarValue(value);
            }
        }
        else if (m_srcVideo.GetDuration() > 0)
        {
            mSlider.value = (float)m_srcVideo.GetSeekPosition() / m_srcVideo.GetDuration();
        }
    }

    /// <summary>
    /// The slider value (0..1) under a world point, along the bar's longer side: its left or bottom
    /// end is 0, the other 1.
    /// </summary>
    public static float SliderValueAt(Transform bar, Vector3 pointInWorld)
    {
        Rect rect = ((RectTransform)bar).rect;
        float value = rect.width >= rect.height
            ? (pointInWorld.x - bar.position.x) / (rect.width * bar.lossyScale.x) + 0.5f
            : (pointInWorld.y - bar.position.y) / (rect.height * bar.lossyScale.y) + 0.5f;
        return Math.Max(0f, Math.Min(1f, value));
    }
}
