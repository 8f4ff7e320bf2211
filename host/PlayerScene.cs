// The player's part of the scene: the named children of MediaPlayerRoot/MediaPlayerControlPanel that the panel finds,
// the end-of-video panel and the toast under MediaPlay, and the fields the Inspector would set on them.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public static partial class Host
{
    static partial void BuildPlayerScene(List<GameObject> roots)
    {
        GameObject mediaPlay = roots.Find(r => r.name == "MediaPlay");
        GameObject o = roots.Find(r => r.name == "MediaPlayerRoot").transform.Find("MediaPlayerControlPanel").gameObject;
        MediaPlayerControlPanel panel = o.GetComponent<MediaPlayerControlPanel>();
        o.GetComponent<Canvas>().renderMode = RenderMode.WorldSpace;
        Size(o, 1000, 300);
        panel.mPlayImage = NewSprite("Play");
        panel.mPauseImage = NewSprite("Pause");
        panel.mBGCircleGreyImage = NewSprite("CircleGrey");
        panel.mBGCircleGreenImage = NewSprite("CircleGreen");
        panel.mVolumeNormalImage = NewSprite("Volume");
        panel.mVolumeGreenImage = NewSprite("VolumeGreen");
        panel.mVolumeMuteNormalImage = NewSprite("Mute");
        panel.mVolumeMuteGreenImage = NewSprite("MuteGreen");
        panel.mSphereLoadDummyTexture = new Texture2D(2, 2);
        panel.m_srcVideo = mediaPlay.transform.Find("Sphere").GetComponent<MediaPlayerCtrl>();

        Ui(o, "ControlPanelBG", typeof(Image));
        GameObject videoSlider = Ui(o, "VideoSlider", typeof(WiredSlider), typeof(VideoSeekBarCtrl), typeof(PointerDrag));
        Size(videoSlider, 800, 20);
        videoSlider.GetComponent<WiredSlider>().onValueChanged = panel.OnVideoSliderBarValueChange;
        Ui(o, "StartTime", typeof(Text)).GetComponent<Text>().text = "00:00:00";
        Ui(o, "EndTime", typeof(Text)).GetComponent<Text>().text = "00:00:00";
        PanelButton(o, "PlayButton", "Play", "PlayBG", "PlayBGCircle").GetComponent<Image>().sprite = panel.mPlayImage;
        PanelButton(o, "BackButton", "Back", "BackBG", "BackBGCircle");
        GameObject currentQuality = PanelButton(o, "CurrentQualityButton", "CurrentQuality", "CurrentQualityBG", "CurrentQualityBGCircle");
        Ui(currentQuality, "Text", typeof(Text));
        // Copied once per quality of the video: a click on a copy's Text calls OnQualityTempletClick with that Text.
        GameObject templet = Ui(o, "QualityTempletButton", typeof(Image));
        Size(templet, 60, 30);
        Ui(templet, "Text", typeof(Text));
        GameObject qualityBG = Ui(o, "QualityBG", typeof(Image));
        foreach (string part in new[] { "QualityLeftBG", "QualityMiddleBG", "QualityRightBG" })
        {
            Size(Ui(qualityBG, part, typeof(Image)), 20, 30);
        }
        qualityBG.SetActive(false);
        PanelButton(o, "VolumeButton", "Volume", "VolumeBG", "VolumeBGCircle").GetComponent<Image>().sprite = panel.mVolumeNormalImage;
        Ui(o, "VolumeSliderBG", typeof(Image)).SetActive(false);
        GameObject volumeSlider = Ui(o, "VolumeSlider", typeof(WiredSlider), typeof(VolumeSeekBarCtrl), typeof(PointerDrag));
        Size(volumeSlider, 20, 200);
        volumeSlider.GetComponent<WiredSlider>().onValueChanged = panel.OnVolumeSliderBarValueChange;
        volumeSlider.SetActive(false);

        // Hidden until a video ends.
        GameObject over = Ui(mediaPlay, "MediaPlayOverPanel", typeof(Canvas), typeof(MediaPlayOverPanel));
        over.GetComponent<Canvas>().renderMode = RenderMode.WorldSpace;
        Size(over, 600, 300);
        MediaPlayOverPanel overPanel = over.GetComponent<MediaPlayOverPanel>();
        overPanel.mControlPanel = panel;
        overPanel.mBackButtonObj = Ui(over, "BackButton", typeof(Image));
        overPanel.mRePlayButtonObj = Ui(over, "RePlayButton", typeof(Image));
        over.SetActive(false);

        GameObject toast = Ui(mediaPlay, "ToastPanel", typeof(Image));
        Ui(toast, "ToastText", typeof(Text));
        toast.SetActive(false);
    }

    /// <summary>A round panel button: an icon child (returned), a background and a background circle.</summary>
    private static GameObject PanelButton(GameObject parent, string name, string icon, string bg, string circle)
    {
        GameObject o = Ui(parent, name);
        GameObject iconObj = Ui(o, icon, typeof(Image));
        Ui(o, bg, typeof(Image));
        Ui(o, circle, typeof(Image));
        return iconObj;
    }

    /// <summary>
    /// A Slider with its On Value Changed list as the scene fills it: the method called when the value changes.
    /// </summary>
    public class WiredSlider : Slider
    {
        public Action onValueChanged;
        private float held;

        public override float value
        {
            get { return held; }
            set
            {
                float v = Math.Max(0f, Math.Min(1f, value));
                if (v != held)
                {
                    held = v;
                    if (onValueChanged != null)
                    {
                        onValueChanged();
                    }
                }
            }
        }
    }

    /// <summary>
    /// What the desktop pointer does on a seek bar, for "call PATH DragTo F": the 2D controller's ray pointed at the
    /// fraction F of the bar's length (from its left or bottom end), the bar pressed and dragged there, let go three
    /// frames later.
    /// </summary>
    public class PointerDrag : MonoBehaviour
    {
        private PointerEventData drag;
        private int frames;

        public void DragTo(float fraction)
        {
            Rect rect = ((RectTransform)transform).rect;
            Vector3 length = rect.width >= rect.height ? new Vector3(rect.width * transform.lossyScale.x, 0, 0) : new Vector3(0, rect.height * transform.lossyScale.y, 0);
            GameObject.Find("2D_Controller").GetComponent<FENRELOR.Fenrelor_SimplePointer>().PointAt(gameObject, transform.position + length * (fraction - 0.5f));
            drag = new PointerEventData { dragging = true };
            gameObject.SendMessage("OnPointerDown", drag);
            frames = 3;
        }

        private void Update()
        {
            if (drag != null && --frames == 0)
            {
                drag.dragging = false;
                drag = null;
            }
        }
    }
}
