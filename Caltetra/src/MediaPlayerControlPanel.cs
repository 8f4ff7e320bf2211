/*
 * Runs the controls of a sphere video player. InitComponent finds the UI pieces, the player and
 * helpers by scene path, and clicks and hovers then become MediaPlayerCtrl calls and visual
 * changes. Player events and network changes, hooked in RegisterEvent, drive buffering toasts,
 * retries, the end-of-video panel and resume-by-seek. mPlayPosition and currentVideoQuality carry
 * state from a quality switch or reconnect to the next first-frame event, which seeks and rebuilds
 * the quality buttons. Most members use references filled by InitComponent, so it must run first.
 * SwitchToBrowserMode unloads the video, restores the browsing scene and clears per-video state.
 */
using System.Collections.Generic;
using System.Linq;
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using DG.Tweening;

/// <summary>
/// Expects a scene with objects named MediaPlay, MediaPlayerRoot, Environment, Menu and RunTime,
/// and a camera tagged MainCamera, all looked up by name when the component starts.
/// </summary>
public class MediaPlayerControlPanel : MonoBehaviour
{
	/// <summary>
	/// Root of the panel UI, found under MediaPlayerRoot; showing and hiding the panel toggles this
	/// object's active state.
	/// </summary>
	private GameObject mMediaPlayerControlPanelObj;

    private GameObject mControlPanelBGObj;

    private GameObject mVideoSliderBarObj;

    private GameObject mStartTimeObj;

    private Text mStartTimeText;

    private GameObject mEndTimeObj;

    private Text mEndTimeText;

    private GameObject mPlayButtonObj;

    private RectTransform mPlayButtonRect;

    /// <summary>
    /// Layout position captured once in InitComponent; ResetPlayToNormal writes it back to undo the
    /// hover slide. The back, quality and volume buttons keep the same kind of saved position.
    /// </summary>
    private Vector3 mPlayButtonOriPos;

    private GameObject mPlayBGObj;

    private GameObject mPlayBGCircleObj;

    private GameObject mPlayObj;

    /// <summary>
    /// Sprites swapped onto the Play child: the pause image while the video plays, the play image
    /// while it is paused or torn down.
    /// </summary>
    public Sprite mPauseImage;

    public Sprite mPlayImage;

    private GameObject mBackButtonObj;

    private RectTransform mBackButtonRect;

    private Vector3 mBackButtonOriPos;

    private GameObject mBackObj;

    private GameObject mBackBGObj;

    private GameObject mBackBGCircleObj;

    /// <summary>
    /// The sphere's player; if it is not set in the Inspector, InitComponent takes it from
    /// MediaPlay/Sphere.
    /// </summary>
    public MediaPlayerCtrl m_srcVideo;

    /// <summary>
    /// Put on the sphere's material in place of the video texture whenever playback is torn down or
    /// a new quality is requested.
    /// </summary>
    public Texture2D mSphereLoadDummyTexture;

    public MediaPlayOverPanel mMediaPlayOverPanel;

    private GameObject mEnvirSphereObj;

    private GameObject mMediaPlaySphereObj;

    private GameObject mUICenterObj;

    private GameObject mCurrentQualityButtonObj;

    private RectTransform mCurrentQualityButtonRect;

    private Vector3 mCurrentQualityButtonOriPos;

    private GameObject mCurrentQualityBGObj;

    private GameObject mCurrentQualityBGCircleObj;

    private GameObject mCurrentQualityObj;

    /// <summary>
    /// True while the quality list is open; OnCurrentQualityClick toggles on it, and the volume
    /// button, the timers and the hide paths set it back to false.
    /// </summary>
    private bool mIsCurrentQualityPressed = false;

    /// <summary>
    /// Channels are divided by 255, so (208, 255, 0, 255) becomes about (0.816, 1, 0, 1), a
    /// yellow-green, and the white stays (1, 1, 1, 1).
    /// </summary>
    private Color mCurrentQualityHoverColor = new Color(208, 255, 0, 255) / 255;

    private Color mCurrentQualityNormalColor = new Color(255, 255, 255, 255) / 255;

    private RectTransform mCurrentQualityRT;

    private Text mCurrentQualityText;

    /// <summary>
    /// Prototype cloned once per available quality in UpdateQualityObject; the clones, not this
    /// object, make up the list.
    /// </summary>
    private GameObject mQualityTempletButtonObj;

    private RectTransform mQualityTempletButtonRT;

    /// <summary>
    /// Buttons created for the current video; UpdateQualityObject destroys the whole set before
    /// building a new one on each first frame.
    /// </summary>
    private List<GameObject> mAllQualityTemplets = new List<GameObject>();

    /// <summary>
    /// Background of the quality list, built from left, middle and right pieces; only the middle
    /// piece stretches with the number of qualities.
    /// </summary>
    private GameObject mQualityBGObj;

    private RectTransform mQualityBGRect;

    private GameObject mQualityLeftBGObj;

    private RectTransform mQualityLeftBGRect;

    private GameObject mQualityMiddleBGObj;

    private RectTransform mQualityMiddleBGRect;

    private GameObject mQualityRightBGObj;

    private RectTransform mQualityRightBGRect;

    private Color mQualityTempletSelectedColor = new Color(208, 255, 0, 255) / 255;

    private Color mQualityTempletNormalColor = new Color(255, 255, 255, 255) / 255;

    private GameObject mVolumeButtonObj;

    private RectTransform mVolumeButtonRect;

    private Vector3 mVolumeButtonOriPos;

    private GameObject mVolumeObj;

    private GameObject mVolumeBGObj;

    private GameObject mVolumeBGCircleObj;

    public Sprite mBGCircleGreyImage;

    public Sprite mBGCircleGreenImage;

    public Sprite mVolumeNormalImage;

    public Sprite mVolumeGreenImage;

    public Sprite mVolumeMuteGreenImage;

    public Sprite mVolumeMuteNormalImage;

    /// <summary>
    /// True while the volume slider is open; cleared by a second click, by the 5-second timer, by
    /// opening the quality list and by hiding the panel.
    /// </summary>
    private bool mIsVolumePressed = false;

    private GameObject mVolumeSliderBGObj;

    private GameObject mVolumeSliderBarObj;

    private Slider mVolumeSlider;

    /// <summary>
    /// Maps a quality key to the URL passed to playVRVideoByURL; the same keys index
    /// QualityUtil.VIDEOQUALITY for the labels. While null, the quality menu stays inert and the
    /// label shows a fixed text.
    /// </summary>
    [HideInInspector]
    public Dictionary<int, string> AllQualitiesOfCurrentOnlineVideo;

    [HideInInspector]
    public int mOnlineVideoID = -1;

    [HideInInspector]
    public string mOnlineVideoName = string.Empty;

    [HideInInspector]
    public bool isOnlineVideo = true;

    /// <summary>
    /// Key into QualityUtil.VIDEOQUALITY for the playing quality; replaced when another quality
    /// button is clicked.
    /// </summary>
    [HideInInspector]
    public int currentVideoQuality = (int)caltetra.VideoQuality.VIDEO_QUA_FULLHD;

    private List<string> mPlayedQualityOnce = new List<string>(); //每一种清晰度只播放打点一次

    /// <summary>
    /// Quality labels already reported to TraceManager, so each quality is reported at most once
    /// until SwitchToBrowserMode clears the list.
    /// </summary>
    private List<string> mAlreadySendTrackDataQuality = new List<string>();

    /// <summary>
    /// Duration read from the player on the first frame; multiplied by the seek slider value to get
    /// the resume position on a quality switch.
    /// </summary>
    private int mOnLineVideoDuration = 0;

    /// <summary>
    /// Position sought to on every first-frame event; zeroed by OnRePlay and SwitchToBrowserMode,
    /// and set by a quality switch or a reconnect.
    /// </summary>
    private int mPlayPosition = 0;

    /// <summary>
    /// Starts as the main camera; SwitchMPControlPanelVisibility replaces it with the controller
    /// that opened the panel, and Update waits for its rotation to be non-zero before placing the
    /// panel.
    /// </summary>
    private Transform mTargetControllerTrans;

    [HideInInspector]
    public VRTK.VRTK_SimplePointer mTargetControllerSimplePointer;

    [HideInInspector]
    public FENRELOR.Fenrelor_SimplePointer mFenrelorTargetControllerSimplePointer;

    [HideInInspector]
    public bool isDefaultDirVideo = true;

    /// <summary>
    /// Distance 3 and height 0.3 are passed to UIUtil.GetFixDistinceByTarget when the panel is
    /// placed in front of the camera.
    /// </summary>
    private float mMediaPlayerControlPanelDistince = 3;

    private float mMediaPlayerControlPanelY = 0.3f;

    private Transform mMainCameraTrans;

    private Vector3 mPanelOriPos = new Vector3(40, 30, 187);

    private Vector3 mPanelOriRotation = Vector3.zero;

    /// <summary>
    /// Set when the panel is opened; Update then places the panel once and clears it. Hiding the
    /// panel clears it as well.
    /// </summary>
    [HideInInspector]
    public bool mIsSettingPanelParallToCamera = false;

    /// <summary>
    /// Set true by every SwitchMPControlPanelVisibility call and false by InitComponent, OnRePlay
    /// and SwitchToBrowserMode; OnEnable hides the panel only while it is false.
    /// </summary>
    [HideInInspector]
    public bool mIsFirstPlayVideo = true;

    public VRTK.VRTK_SimplePointer mLeftSimplePointer;

    public VRTK.VRTK_SimplePointer mRightSimplePointer;

    /// <summary>
    /// Refreshed each frame by UpdateIsRayCastInControllPanel with whether the active pointer's ray
    /// hits this object.
    /// </summary>
    [HideInInspector]
    public bool mIsRayCastInControlPanel = false;

    private Fenrelor2DControllerEventsListener mFenrelor2DControllerEventsListener;

	#region Error Handle
	protected GameObject mErrorPage;
    private GameObject mToastPanelObj;
    private Text mToastText;
    private NetWorkStatusChecker mNetWorkStatusChecker;
    /// <summary>
    /// Player position saved when the status goes from WIFI_NETWORK to NO_NETWORK, and sought to
    /// when it comes back.
    /// </summary>
    private int mPlayPosWhenNetChange = 0;
    /// <summary>
    /// Set at the end of InitComponent; OnEnable and SwitchToBrowserMode touch the UI references
    /// only once it is true.
    /// </summary>
    private bool mIsStartInitComponentInvoke = false;
    /// <summary>
    /// Last player exception waiting for ShowMessage; cleared after display, on the first frame and
    /// on leaving playback.
    /// </summary>
    public Exception runTimeExc;

    private TraceManager mTraceManager;

    /// <summary>
    /// AutoRetryWhenOnlineVideoCouldNotOpen replays at most this many times; the count resets on a
    /// first frame, on an end while in WIFI_NETWORK state and on leaving playback.
    /// </summary>
    private int mCouldNotOpenFileExcRetryThreshold = 10;

    private int mCouldNotOpenFileExcRetryCount = 0;
    #endregion

    void Start()
    {
        InitComponent();
        // Order matters: SetWorldCanvas reads mMediaPlayerControlPanelObj, which InitComponent
        // fills.
        SetWorldCanvas(mMediaPlayerControlPanelObj.GetComponent<Canvas>());
    }

    void Update()
    {
        // In 2D mode Escape acts as the back button; GetKey is true on every frame the key is
        // held, so OnBackClick runs on each of those frames.
        if (UserRuntimeData._2D_MODE == true)
        {
            if (Input.GetKey(KeyCode.Escape))
            {
                OnBackClick();
            }
        }

        if (mIsSettingPanelParallToCamera == true)
        {
            // The panel is placed only once the target transform has a non-zero rotation; then its
            // yaw is matched to the camera's, its position set, and the request cleared so this
            // happens once.
            if (mTargetControllerTrans.eulerAngles != Vector3.zero)
            {
                transform.rotation = Quaternion.Euler(0, mMainCameraTrans.eulerAngles.y, 0);
                transform.position = UIUtil.GetFixDistinceByTarget(mMainCameraTrans, mMediaPlayerControlPanelDistince, mMediaPlayerControlPanelY);
                mIsSettingPanelParallToCamera = false;
            }
        }

        UpdateIsRayCastInControllPanel();

        // Polling ShowMessage here means an exception stored by OnExceptionHappened is shown
        // within a frame while this component updates, then cleared.
        ShowMessage();
    }

    private void UpdateIsRayCastInControllPanel()
    {
        // The 2D_Controller lookup is retried each frame while the listener is missing.
        if (mFenrelor2DControllerEventsListener == null)
        {
            if (GameObject.Find("2D_Controller"))
            {
                mFenrelor2DControllerEventsListener = GameObject.Find("2D_Controller").GetComponent<Fenrelor2DControllerEventsListener>();
            }
        }
        // In Fenrelor 2D input mode the Fenrelor pointer is used for hit testing; otherwise the VRTK
        // pointer is used, and a pointer that is missing leaves the last value in place.
        if (mFenrelor2DControllerEventsListener != null && mFenrelor2DControllerEventsListener.mInputModule == Fenrelor2DControllerEventsListener.InputModule.Fenrelor2D)
        {
            if (mFenrelorTargetControllerSimplePointer != null)
            {
                mIsRayCastInControlPanel = mFenrelorTargetControllerSimplePointer.IsRaycastContainsGameObject(gameObject);
            }
        }
        else
        {
            if (mTargetControllerSimplePointer != null)
            {
                mIsRayCastInControlPanel = mTargetControllerSimplePointer.IsRaycastContainsGameObject(gameObject);
            }
        }
    }

    private void InitComponent()
    {
        // Inspector assignments win; scene lookup runs only for references left empty.
        if (m_srcVideo == null)
        {
			m_srcVideo = GameObject.Find ("MediaPlay").transform.Find ("Sphere").GetComponent<MediaPlayerCtrl>();
            if (m_srcVideo == null)
            {
                Debug.LogError("Can Not Find Script MediaPlayerCtrl");
            }
        }

        if (mMediaPlayOverPanel == null)
        {
			mMediaPlayOverPanel = GameObject.Find ("MediaPlay").transform.Find ("MediaPlayOverPanel").GetComponent<MediaPlayOverPanel>();
            if (mMediaPlayOverPanel == null)
            {
                Debug.LogError("Can Not Find Script MediaPlayOverPanel");
            }
            else
            {
                // The end-of-video panel starts hidden; OnEnd shows it.
                mMediaPlayOverPanel.gameObject.SetActive(false);
            }
        }

        // Every control below is found by name under this panel; the anchored positions saved here
        // are what the Reset...ToNormal methods restore.
        if (GameObject.Find("MediaPlayerRoot").transform.Find("MediaPlayerControlPanel"))
        {
			mMediaPlayerControlPanelObj = GameObject.Find ("MediaPlayerRoot").transform.Find ("MediaPlayerControlPanel").gameObject;
            if (mMediaPlayerControlPanelObj)
            {
                mControlPanelBGObj = mMediaPlayerControlPanelObj.transform.Find("ControlPanelBG").gameObject;
                if (mControlPanelBGObj == null)
                {
                    Debug.LogError("Can Not Find GameObject ControlPanelBG");
                }

                mVideoSliderBarObj = mMediaPlayerControlPanelObj.transform.Find("VideoSlider").gameObject;
                if (mVideoSliderBarObj == null)
                {
                    Debug.LogError("Can Not Find GameObject SliderBar");
                }

                mStartTimeObj = mMediaPlayerControlPanelObj.transform.Find("StartTime").gameObject;
                if (mStartTimeObj == null)
                {
                    Debug.LogError("Can Not Find GameObject StartTime");
                }
                else
                {
                    mStartTimeText = mStartTimeObj.GetComponent<Text>();
                }

                mEndTimeObj = mMediaPlayerControlPanelObj.transform.Find("EndTime").gameObject;
                if (mEndTimeObj == null)
                {
                    Debug.LogError("Can Not Find GameObject EndTime");
                }
                else
                {
                    mEndTimeText = mEndTimeObj.GetComponent<Text>();
                }

                mPlayButtonObj = mMediaPlayerControlPanelObj.transform.Find("PlayButton").gameObject;
                if (mPlayButtonObj == null)
                {
                    Debug.LogError("Can Not Find GameObject PlayButton");
                }
                else
                {
                    mPlayButtonRect = mPlayButtonObj.GetComponent<RectTransform>();
                    if (mPlayButtonRect == null)
                    {
                        Debug.LogError("Can Not Find mPlayButtonRect");
                    }
                    else
                    {
                        mPlayButtonOriPos = mPlayButtonRect.anchoredPosition3D;
                    }

                    mPlayObj = mPlayButtonObj.transform.Find("Play").gameObject;
                    if (mPlayObj == null)
                    {
                        Debug.LogError("Can Not Find GameObject Play");
                    }

                    mPlayBGObj = mPlayButtonObj.transform.Find("PlayBG").gameObject;
                    if (mPlayBGObj == null)
                    {
                        Debug.LogError("Can Not Find GameObject PlayBG");
                    }

                    mPlayBGCircleObj = mPlayButtonObj.transform.Find("PlayBGCircle").gameObject;
                    if (mPlayBGCircleObj == null)
                    {
                        Debug.LogError("Can Not Find GameObject PlayBGCircle");
                    }
                }

                mBackButtonObj = mMediaPlayerControlPanelObj.transform.Find("BackButton").gameObject;
                if (mBackButtonObj == null)
                {
                    Debug.LogError("Can Not Find GameObject BackButton");
                }
                else
                {
                    mBackButtonRect = mBackButtonObj.GetComponent<RectTransform>();
                    if (mBackButtonRect == null)
                    {
                        Debug.LogError("Can Not Find mBackButtonRect");
                    }
                    else
                    {
                        mBackButtonOriPos = mBackButtonRect.anchoredPosition3D;
                    }

                    mBackObj = mBackButtonObj.transform.Find("Back").gameObject;
                    if (mBackObj == null)
                    {
                        Debug.LogError("Can Not Find GameObject Play");
                    }

                    mBackBGObj = mBackButtonObj.transform.Find("BackBG").gameObject;
                    if (mBackBGObj == null)
                    {
                        Debug.LogError("Can Not Find GameObject BackBG");
                    }

                    mBackBGCircleObj = mBackButtonObj.transform.Find("BackBGCircle").gameObject;
                    if (mBackBGCircleObj == null)
                    {
                        Debug.LogError("Can Not Find GameObject BackBGCircle");
                    }
                }

                mCurrentQualityButtonObj = mMediaPlayerControlPanelObj.transform.Find("CurrentQualityButton").gameObject;
                if (mCurrentQualityButtonObj == null)
                {
                    Debug.LogError("Can Not Find GameObject CurrentQualityButton");
                }
                else
                {
                    mCurrentQualityButtonRect = mCurrentQualityButtonObj.GetComponent<RectTransform>();
                    if (mCurrentQualityButtonRect == null)
                    {
                        Debug.LogError("Can Not Find mCurrentQualityButtonRect");
                    }
                    else
                    {
                        mCurrentQualityButtonOriPos = mCurrentQualityButtonRect.anchoredPosition3D;
                    }

                    mCurrentQualityObj = mCurrentQualityButtonObj.transform.Find("CurrentQuality").gameObject;
                    if (mCurrentQualityObj == null)
                    {
                        Debug.LogError("Can Not Find GameObject mCurrentQuality");
                    }
                    else
                    {
                        // This RectTransform is the button's, not the CurrentQuality child's;
                        // UpdateQualityObject copies its y and z for new buttons and parents them
                        // beside it.
                        mCurrentQualityRT = mCurrentQualityButtonObj.GetComponent<RectTransform>();
                        mCurrentQualityText = mCurrentQualityObj.transform.Find("Text").GetComponent<Text>();
                        if (mCurrentQualityText == null)
                        {
                            Debug.LogError("Can Not Find Component Text");
                        }
                    }

                    mCurrentQualityBGObj = mCurrentQualityButtonObj.transform.Find("CurrentQualityBG").gameObject;
                    if (mCurrentQualityBGObj == null)
                    {
                        Debug.LogError("Can Not Find GameObject CurrentQualityBG");
                    }

                    mCurrentQualityBGCircleObj = mCurrentQualityButtonObj.transform.Find("CurrentQualityBGCircle").gameObject;
                    if (mCurrentQualityBGCircleObj == null)
                    {
                        Debug.LogError("Can Not Find GameObject CurrentQualityBGCircle");
                    }
                }

                mQualityTempletButtonObj = mMediaPlayerControlPanelObj.transform.Find("QualityTempletButton").gameObject;
                if (mQualityTempletButtonObj == null)
                {
                    Debug.LogError("Can Not Find GameObject QualityTempletButton");
                }
                else
                {
                    mQualityTempletButtonRT = mQualityTempletButtonObj.GetComponent<RectTransform>();
                }

                mQualityBGObj = mMediaPlayerControlPanelObj.transform.Find("QualityBG").gameObject;
                if (mQualityBGObj == null)
                {
                    Debug.LogError("Can Not Find GameObject QualityBG");
                }
                else
                {
                    mQualityBGRect = mQualityBGObj.GetComponent<RectTransform>();

                    mQualityLeftBGObj = mQualityBGObj.transform.Find("QualityLeftBG").gameObject;
                    if (mQualityLeftBGObj == null)
                    {
                        Debug.LogError("Can Not Find GameObject QualityLeftBG");
                    }
                    else
                    {
                        mQualityLeftBGRect = mQualityLeftBGObj.GetComponent<RectTransform>();
                    }

                    mQualityMiddleBGObj = mQualityBGObj.transform.Find("QualityMiddleBG").gameObject;
                    if (mQualityMiddleBGObj == null)
                    {
                        Debug.LogError("Can Not Find GameObject QualityMiddleBG");
                    }
                    else
                    {
                        mQualityMiddleBGRect = mQualityMiddleBGObj.GetComponent<RectTransform>();
                    }

                    mQualityRightBGObj = mQualityBGObj.transform.Find("QualityRightBG").gameObject;
                    if (mQualityRightBGObj == null)
                    {
                        Debug.LogError("Can Not Find GameObject QualityRightBG");
                    }
                    else
                    {
                        mQualityRightBGRect = mQualityRightBGObj.GetComponent<RectTransform>();
                    }
                }

                mVolumeButtonObj = mMediaPlayerControlPanelObj.transform.Find("VolumeButton").gameObject;
                if (mVolumeButtonObj == null)
                {
                    Debug.LogError("Can Not Find GameObject VolumeButton");
                }
                else
                {
                    mVolumeButtonRect = mVolumeButtonObj.GetComponent<RectTransform>();
                    if (mVolumeButtonRect == null)
                    {
                        Debug.LogError("Can Not Find mVolumeButtonRect");
                    }
                    else
                    {
                        mVolumeButtonOriPos = mVolumeButtonRect.anchoredPosition3D;
                    }

                    mVolumeObj = mVolumeButtonObj.transform.Find("Volume").gameObject;
                    if (mVolumeObj == null)
                    {
                        Debug.LogError("Can Not Find GameObject mVolumeObj");
                    }

                    mVolumeBGObj = mVolumeButtonObj.transform.Find("VolumeBG").gameObject;
                    if (mVolumeBGObj == null)
                    {
                        Debug.LogError("Can Not Find GameObject VolumeBG");
                    }

                    mVolumeBGCircleObj = mVolumeButtonObj.transform.Find("VolumeBGCircle").gameObject;
                    if (mVolumeBGCircleObj == null)
                    {
                        Debug.LogError("Can Not Find GameObject VolumeBGCircle");
                    }
                }

                mVolumeSliderBGObj = mMediaPlayerControlPanelObj.transform.Find("VolumeSliderBG").gameObject;
                if (mVolumeSliderBGObj == null)
                {
                    Debug.LogError("Can Not Find GameObject VolumeSliderBG");
                }

                mVolumeSliderBarObj = mMediaPlayerControlPanelObj.transform.Find("VolumeSlider").gameObject;
                if (mVolumeSliderBarObj == null)
                {
                    Debug.LogError("Can Not Find GameObject VolumeSlider");
                }
                else
                {
                    mVolumeSlider = mVolumeSliderBarObj.GetComponent<Slider>();
                    // The slider starts at the player's current volume; its value also chooses
                    // between mute and normal icons, with a value of 0 or below meaning mute.
                    mVolumeSlider.value = m_srcVideo.GetVolume();
                }

            }
        }
        else
        {
            Debug.LogError("Can Not Find GameObject MediaPlayerControlPanel");
        }

		// The environment sphere and the video sphere found here are switched back by
		// SwitchToBrowserMode.
		if (GameObject.Find ("Environment").transform.Find ("background/pSphere1")) {
			mEnvirSphereObj = GameObject.Find ("Environment").transform.Find ("background/pSphere1").gameObject;
		} else {
			Debug.LogError ("Can Not Find GameObject Environment/background/pSphere1");
		}

		if (GameObject.Find ("MediaPlay").transform.Find ("Sphere")) {
			mMediaPlaySphereObj = GameObject.Find ("MediaPlay").transform.Find ("Sphere").gameObject;
            if (mMediaPlaySphereObj == null)
            {
                Debug.LogError("Can Not Find GameObject MediaPlay/Sphere");
            }
        }

		//Error Handling
		if (GameObject.Find ("MediaPlay").transform.Find ("ToastPanel") != null) {
			// The toast panel is optional; most toast writes check mToastText for null first.
			mToastPanelObj = GameObject.Find ("MediaPlay").transform.Find ("ToastPanel").gameObject;
            if (mToastPanelObj == null)
            {
				Debug.LogError ("Can Not Find ToastPanel");
            }
			else if(mToastPanelObj.transform.Find("ToastText") != null)
            {
				mToastText = mToastPanelObj.transform.Find ("ToastText").GetComponent<Text>();
                if (mToastText == null)
                {
					Debug.LogError ("Can Not Find ToastText");
                }
            }
        }

		mUICenterObj = GameObject.Find ("Menu").transform.Find ("UICenter").gameObject;

        // Both start as the main camera; only mTargetControllerTrans is later replaced by a
        // controller.
        mTargetControllerTrans = GameObject.FindGameObjectWithTag("MainCamera").transform;
        mMainCameraTrans = GameObject.FindGameObjectWithTag("MainCamera").transform;

        // Unity calls OnEnable before Start, so on the first enable OnEnable may already have
        // found the checker and hooked the events, and this block is then skipped. RegisterEvent
        // also hooks the player, so m_srcVideo must be set first.
        if (mNetWorkStatusChecker == null)
        {
            if (GameObject.Find("RunTime") && GameObject.Find("RunTime").GetComponent<NetWorkStatusChecker>())
            {
                mNetWorkStatusChecker = GameObject.Find("RunTime").GetComponent<NetWorkStatusChecker>();
                RegisterEvent();
            }
            else
            {
                Debug.LogError("Can Not Find NetWorkStatusChecker");
            }
        }
        if (GameObject.Find("2D_Controller"))
        {
            mFenrelor2DControllerEventsListener = GameObject.Find("2D_Controller").GetComponent<Fenrelor2DControllerEventsListener>();
        }
        // On the first run the panel starts hidden; the flag is then cleared so OnEnable hides it
        // on later enables.
        if (mIsFirstPlayVideo == true)
        {
            SetMPControlPanelInvisible();
            mIsFirstPlayVideo = false;
        }
        mIsStartInitComponentInvoke = true;

        // TraceManager is optional here, but UpdateQualityObject calls it for online videos with a
        // quality map.
        if ((GameObject.Find("TraceManager") && GameObject.Find("TraceManager").GetComponent<TraceManager>() != null))
        {
            mTraceManager = GameObject.Find("TraceManager").GetComponent<TraceManager>();
            if (mTraceManager == null)
            {
                Debug.LogError("Can Not Find TraceManager");
            }
        }
    }

    private void OnReady()
    {
        // Shows a buffering message in the toast until OnFirstFrameReady clears it.
        if (mToastText != null)
        {
			mToastText.text = "正在缓冲中...";
            mToastPanelObj.SetActive(true);
        }
    }

    private void OnFirstFrameReady()
    {
        // The UI refresh runs only if the player is already PLAYING; clearing the error state and
        // seeking to mPlayPosition run every time, which is how a quality switch or reconnect
        // resumes where it left off.
        if (m_srcVideo.GetCurrentState() == MediaPlayerCtrl.MEDIAPLAYER_STATE.PLAYING)
        {
            mOnLineVideoDuration = m_srcVideo.GetDuration();
            // Duration is kept for quality switches, and the end-time label shows it formatted by
            // MediaPlayerControlUtil.
            mEndTimeText.text = MediaPlayerControlUtil.ConverMilliSecendToString(m_srcVideo.GetDuration());
            mPlayObj.GetComponent<Image>().sprite = mPauseImage;
            // Quality buttons are rebuilt first, then the list background and the volume slider
            // are closed.
            UpdateQualityObject();
            SetQualityTempletInvisible();
            SetVolumeSliderInvisible();
        }

        if (mToastText != null)
        {
            mToastText.text = string.Empty;
        }

        runTimeExc = null;
        mCouldNotOpenFileExcRetryCount = 0;

        m_srcVideo.SeekTo(mPlayPosition);
        // App state is set after the seek, marking playback of a sphere video.
        StateManager.Instance.App_State = StateManager.AppState.PlayingVideo;
        StateManager.Instance.MediaPlayer_Type = StateManager.MediaPlayerType._360Sphere;
    }

    void OnEnable()
    {
        // On re-enable after InitComponent has run, and while mIsFirstPlayVideo is false, the
        // panel starts hidden.
        if (mIsFirstPlayVideo == false)
        {
            if (mIsStartInitComponentInvoke)
            {
                SetMPControlPanelInvisible();
            }
        }

        if (mNetWorkStatusChecker == null)
        {
            if (GameObject.Find("RunTime") && GameObject.Find("RunTime").GetComponent<NetWorkStatusChecker>())
            {
                mNetWorkStatusChecker = GameObject.Find("RunTime").GetComponent<NetWorkStatusChecker>();
                RegisterEvent();
            }
            else
            {
                Debug.LogError("Can Not Find NetWorkStatusChecker");
            }
        }
    }

    private void OnEnd()
    {
        // At video end, and only while the checker reports WIFI_NETWORK, shows the end panel and
        // hides the controls; SwitchMPControlPanelVisibility will not show the controls while that
        // panel is active.
        if (mNetWorkStatusChecker.mCurrentNetWorkStatus == mNetWorkStatusChecker.WIFI_NETWORK)
        {
            if (mMediaPlayOverPanel != null)
            {
                mMediaPlayOverPanel.gameObject.SetActive(true);
            }
            this.SetMPControlPanelInvisible();
            mCouldNotOpenFileExcRetryCount = 0;
            
        }
    }

    public void OnRePlay()
    {
		// Reloads the same file from the start. mPlayPosition is zeroed, so a caller that wants to
		// resume must set it after this call, as NetWorkStatusChange does; the state stays
		// SwitchingState until OnFirstFrameReady sets PlayingVideo.
		m_srcVideo.Load (m_srcVideo.m_strFileName);
		m_srcVideo.Play ();
		mPlayPosition = 0;
        mIsFirstPlayVideo = false;
        StateManager.Instance.App_State = StateManager.AppState.SwitchingState;
    }

    private void OnVideoError(MediaPlayerCtrl.MEDIAPLAYER_ERROR errorCode, MediaPlayerCtrl.MEDIAPLAYER_ERROR errorCodeExtra)
    {
        // Logs the extra error code only, with no UI change and no retry.
        Debug.LogError("OnVideoError " + errorCodeExtra);
    }

    private void OnExceptionHappened(Exception ex)
    {
        // This stores the exception for ShowMessage to show on the main thread: from Update, and
        // through DoOnMainThread, as Update does not run while the panel is hidden.
        runTimeExc = ex;
        DoOnMainThread.Enqueue(ShowMessage);
    }

    private void ShowMessage()
    {
        //运行时异常提示
        if (runTimeExc != null)
        {
            // A COULD_NOT_OPEN_FILE message also schedules AutoRetryWhenOnlineVideoCouldNotOpen
            // after 3 seconds; any CancelInvoke before then (opening the quality or volume menu,
            // hiding the panel, leaving playback) drops that retry.
            if (runTimeExc.Message==PlayVideoExceptionConstant.COULD_NOT_OPEN_FILE)
            {
                if (mToastText != null)
                {
                    mToastText.text = runTimeExc.Message;
                    mToastPanelObj.SetActive(true);
                }
                Invoke("AutoRetryWhenOnlineVideoCouldNotOpen", 3f);
            }
            else
            {
                if (mToastText != null)
                {
                    mToastText.text = runTimeExc.Message;
                    mToastPanelObj.SetActive(true);
                }
            }
            // Clearing the exception makes each one show once, whether reached from Update or from
            // DoOnMainThread.
            runTimeExc = null;
        }
    }

    private void AutoRetryWhenOnlineVideoCouldNotOpen()
    {
        // Each attempt replays the file from the start and shows the attempt number in the toast;
        // after 10 attempts nothing more is scheduled. If a replay fails with the same message,
        // ShowMessage schedules the next attempt.
        if (mCouldNotOpenFileExcRetryCount < mCouldNotOpenFileExcRetryThreshold)
        {
            mCouldNotOpenFileExcRetryCount++;
			mToastText.text = "正在尝试第" + mCouldNotOpenFileExcRetryCount + "次重新请求视频...";
            OnRePlay();
        }
    }

    /// <summary>
    /// 网络状态变化是触发的EventHandle
    /// 仅WIFI网络下才可播放在线视频
    /// PlayingVideo情况下网络状态变化触发事件则发出网络提示文字
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void NetWorkStatusChange(object sender, NetWorkStatusEventArgs e)
    {
        //仅WIFI网络下才可播放在线视频
        if (isOnlineVideo == true)
        {
            //没有网络的情况
            if (e.preNetWorkStatus == mNetWorkStatusChecker.WIFI_NETWORK && e.currentNetWorkStatus == mNetWorkStatusChecker.NO_NETWORK)
            {
                // On losing the network the toast text is set only during PlayingVideo, but the
                // position save and teardown run in any app state. Transitions other than the two
                // handled here are ignored.
                if (StateManager.Instance.App_State == StateManager.AppState.PlayingVideo)
                {
                    //发出错误提示
                    if (mToastText != null)
                    {
                        mToastText.text = Constants.No_Network;
                    }
                }
                // The resume point is the player's position, taken before it is unloaded: the seek bar
                // does not follow the player while the panel is hidden.
                mPlayPosWhenNetChange = m_srcVideo.GetSeekPosition();
                m_srcVideo.Pause();
                mPlayObj.GetComponent<Image>().sprite = mPlayImage;

                // Teardown follows SwitchToBrowserMode: dummy texture on the sphere, then unload,
                // delete the video texture and free unused assets.
                if (m_srcVideo.gameObject.GetComponent<MeshRenderer>() != null)
                {
                    m_srcVideo.GetComponent<MeshRenderer>().material.mainTexture = mSphereLoadDummyTexture;
                }
                m_srcVideo.UnLoad();
                m_srcVideo.DeleteVideoTexture();
                Resources.UnloadUnusedAssets();
            }
            //WIFI网络
            else if (e.preNetWorkStatus == mNetWorkStatusChecker.NO_NETWORK && e.currentNetWorkStatus == mNetWorkStatusChecker.WIFI_NETWORK)
            {
                if (StateManager.Instance.App_State == StateManager.AppState.PlayingVideo)
                {
                    if (mToastText != null)
                    {
                        mToastText.text = string.Empty;
                    }
                }
                // Regaining the network reloads and resumes. mPlayPosition must be set after
                // OnRePlay, which zeroes it, and OnFirstFrameReady seeks to it again when the
                // reloaded video's first frame arrives.
                OnRePlay();
                mPlayPosition = mPlayPosWhenNetChange;
                m_srcVideo.SeekTo(mPlayPosition);
                mPlayObj.GetComponent<Image>().sprite = mPauseImage;
            }
        }
    }

    #region Play OnClick OnPointerEnter OnPointerExit
    ///<summary>
    ///播放与暂停OnClick
    ///</summary>
    public void OnPlayClick()
    {
        // In any player state other than PLAYING or PAUSED the click does nothing.
        if (m_srcVideo.GetCurrentState() == MediaPlayerCtrl.MEDIAPLAYER_STATE.PLAYING)
        {
            SwitchToPause();
        }
        else if (m_srcVideo.GetCurrentState() == MediaPlayerCtrl.MEDIAPLAYER_STATE.PAUSED)
        {
            SwitchToPlay();
        }
    }

    ///<summary>
    ///PlayButton鼠标进入效果
    ///</summary>
    public void OnPlayPointerEnter()
    {
        // Hover slides the button to local z -12 over 0.2 seconds; exit tweens it back to 0, and
        // ResetPlayToNormal snaps the whole anchored position back at once.
        mPlayButtonObj.transform.DOLocalMoveZ(-12f, 0.2f);
    }

    ///<summary>
    ///PlayButton鼠标退出效果
    ///</summary>
    public void OnPlayPointerExit()
    {
        mPlayButtonObj.transform.DOLocalMoveZ(0f, 0.2f);
    }

    ///<summary>
    ///PlayButton重置到正常状态
    ///</summary>
    public void ResetPlayToNormal()
    {
        mPlayButtonRect.anchoredPosition3D = mPlayButtonOriPos;
    }

    ///<summary>
    ///SliderBar值更改时的OnValueChange
    ///</summary>
    public void OnVideoSliderBarValueChange()
    {
        // The label shows the player's seek position, not the slider value, formatted by
        // MediaPlayerControlUtil.
        mStartTimeText.text = MediaPlayerControlUtil.ConverMilliSecendToString(m_srcVideo.GetSeekPosition());
    }

    ///<summary>
    ///VolumeSlider值更改时的OnValueChange
    ///</summary>
    public void OnVolumeSliderBarValueChange()
    {
        // A value of 0 or below counts as muted and selects the mute sprite; the hover and reset
        // methods use the same test.
        if (mVolumeSlider.value <= 0)
        {
            mVolumeObj.GetComponent<Image>().sprite = mVolumeMuteNormalImage;
        }
        else
        {
            mVolumeObj.GetComponent<Image>().sprite = mVolumeNormalImage;
        }
    }

    ///<summary>
    ///切换至Play状态
    ///</summary>
    public void SwitchToPlay()
    {
        // Acts only from PAUSED, so a call while loading or already playing leaves the player and
        // the icon unchanged.
        if (m_srcVideo.GetCurrentState() == MediaPlayerCtrl.MEDIAPLAYER_STATE.PAUSED)
        {
            m_srcVideo.Play();
            mPlayObj.GetComponent<Image>().sprite = mPauseImage;
        }
    }

    ///<summary>
    ///切换至Pause状态
    ///</summary>
    public void SwitchToPause()
    {
        if (m_srcVideo.GetCurrentState() == MediaPlayerCtrl.MEDIAPLAYER_STATE.PLAYING)
        {
            m_srcVideo.Pause();
            mPlayObj.GetComponent<Image>().sprite = mPlayImage;
        }
    }
    #endregion

    #region Back OnClick OnPointerEnter OnPointerExit
    ///<summary>
    ///返回按钮的OnClick
    ///</summary>
    public void OnBackClick()
    {
        // Undoes the hover slide first, then tears playback down, then hides the end panel and
        // snaps its back button to z 0 with a zero-length tween.
        OnBackPointerExit();
        SwitchToBrowserMode();
        if (mMediaPlayOverPanel != null)
        {
            mMediaPlayOverPanel.gameObject.SetActive(false);
            mMediaPlayOverPanel.mBackButtonObj.transform.DOLocalMoveZ(0f, 0f);
        }
    }

    ///<summary>
    ///BackButton鼠标进入效果
    ///</summary>
    public void OnBackPointerEnter()
    {
        mBackButtonObj.transform.DOLocalMoveZ(-12f, 0.2f);
    }

    ///<summary>
    ///BackButton鼠标退出效果
    ///</summary>
    public void OnBackPointerExit()
    {
        mBackButtonObj.transform.DOLocalMoveZ(0f, 0.2f);
    }

    ///<summary>
    ///BackButton重置到正常状态
    ///</summary>
    public void ResetBackToNormal()
    {
        mBackButtonRect.anchoredPosition3D = mBackButtonOriPos;
    }

    ///<summary>
    ///切换至Browser模式
    ///</summary>
    public void SwitchToBrowserMode()
    {
        // The dummy texture goes on before UnLoad and DeleteVideoTexture, so the sphere material
        // holds it, not the video texture, when that texture is deleted.
        if (m_srcVideo.gameObject.GetComponent<MeshRenderer>() != null)
        {
            m_srcVideo.GetComponent<MeshRenderer>().material.mainTexture = mSphereLoadDummyTexture;
        }
        if (mEnvirSphereObj.activeSelf == false) {
            mEnvirSphereObj.SetActive(true);
        }

        if (mMediaPlaySphereObj.activeSelf)
        {
            mMediaPlaySphereObj.SetActive(false);
        }
        m_srcVideo.UnLoad();
        m_srcVideo.DeleteVideoTexture();
        Resources.UnloadUnusedAssets();
        // UICenter is reactivated only if hidden; for a video that is not from the default
        // directory, its MainPage is first moved back to the anchored origin.
        if (mUICenterObj.activeSelf == false)
        {
            if (isDefaultDirVideo == false)
            {
                if (mUICenterObj.transform.Find("MainPage"))
                {
                    mUICenterObj.transform.Find("MainPage").GetComponent<RectTransform>().anchoredPosition3D = Vector3.zero;
                }
            }
            mUICenterObj.SetActive(true);
        }
        // Reset whether the panel shows or not: after the end-of-video panel it is hidden.
        if (mIsStartInitComponentInvoke)
        {
            mEndTimeText.text = "00:00:00";
            mOnLineVideoDuration = 0;
            mPlayPosition = 0;
            mCurrentQualityText.text = string.Empty;
            mToastText.text = string.Empty;
            SetQualityTempletInvisible();
            SetVolumeSliderInvisible();
            m_srcVideo.SetSeekBarValue(0);
            // CancelInvoke drops a pending auto-retry and any pending menu-hide timer.
            CancelInvoke();
            runTimeExc = null;
            // SwitchMPControlPanelVisibility sets mIsFirstPlayVideo to true, so the next line sets
            // it back to false.
            this.SwitchMPControlPanelVisibility(false, null);
            mIsFirstPlayVideo = false;
            mCouldNotOpenFileExcRetryCount = 0;
            // Clearing both lists lets the next video report each quality to TraceManager again.
            mPlayedQualityOnce.Clear();
            mAlreadySendTrackDataQuality.Clear();
        }
        StateManager.Instance.App_State = StateManager.AppState.BrowsingState;
    }
    #endregion

    #region MediaPlayerControlPanel
    ///<summary>
    ///播放器控制面板显示和隐藏方法
    ///mIsFirstPlayVideo:解决bug：如果是第一次播放视频则MediaPlayerControlPanel播放期间不可见
    ///</summary>				
    public void SwitchMPControlPanelVisibility(bool visible, GameObject controller)
    {
        // Every call, whether it shows or hides, sets this flag to true.
        mIsFirstPlayVideo = true;
        // Showing needs the end panel to exist and be inactive; any other case, including visible
        // set to true while the end panel is up, falls to the hide branch.
        if (visible && mMediaPlayOverPanel != null && mMediaPlayOverPanel.gameObject.activeSelf == false)
        {//可见
            if (mMediaPlayerControlPanelObj.activeSelf == false)
            {
                mMediaPlayerControlPanelObj.SetActive(true);
                if (controller != null)
                {
                    mTargetControllerTrans = controller.transform;
                    // The pointer is kept only if the controller has a VRTK_DestinationMarker; a
                    // VRTK_SimplePointer wins over a Fenrelor_SimplePointer when both are present.
                    if (mTargetControllerTrans != null && mTargetControllerTrans.GetComponent<VRTK.VRTK_DestinationMarker>())
                    {
                        if(mTargetControllerTrans.GetComponent<VRTK.VRTK_SimplePointer>())
                        {
                            mTargetControllerSimplePointer = mTargetControllerTrans.GetComponent<VRTK.VRTK_SimplePointer>();
                        }else if (mTargetControllerTrans.GetComponent<FENRELOR.Fenrelor_SimplePointer>())
                        {
                            mFenrelorTargetControllerSimplePointer = mTargetControllerTrans.GetComponent<FENRELOR.Fenrelor_SimplePointer>();
                        }
                    }
                }

                // Update places the panel in front of the camera on a later frame.
                mIsSettingPanelParallToCamera = true;
            }
        }
        else
        {
            // Hiding is skipped while the video seek bar is being dragged, judged from the
            // VideoSeekBarCtrl's last pointer event; a null event counts as not dragging.
            bool isdragging = mVideoSliderBarObj.GetComponent<VideoSeekBarCtrl>().pointeEventData != null ? mVideoSliderBarObj.GetComponent<VideoSeekBarCtrl>().pointeEventData.dragging : false;
            if (mMediaPlayerControlPanelObj.activeSelf && isdragging == false)
            {
				//重置至正常状态
				ResetBackToNormal();
				ResetCurrentQualityToNormal();
				ResetPlayToNormal();
				ResetQualityTempletToNormal();
				ResetVolumeButtonToNormal();
				SetQualityTempletInvisible();
				SetVolumeSliderVibility(false);
				mIsVolumePressed = false;
				CancelInvoke();
				mIsSettingPanelParallToCamera = false;
				mMediaPlayerControlPanelObj.SetActive(false);
            }
        }
            
    }

    ///<summary>
    ///MediaPlayerControlPanel设置为不可见
    ///</summary>
    private void SetMPControlPanelInvisible()
    {
        // Same reset as the hide branch of SwitchMPControlPanelVisibility, but this ignores
        // seek-bar dragging and leaves mIsFirstPlayVideo alone.
        if (mMediaPlayerControlPanelObj.activeSelf)
        {
            //重置至正常状态
            ResetBackToNormal();
            ResetCurrentQualityToNormal();
            ResetPlayToNormal();
            ResetQualityTempletToNormal();
            ResetVolumeButtonToNormal();
            SetQualityTempletInvisible();
            SetVolumeSliderVibility(false);
            mIsVolumePressed = false;
            CancelInvoke();
            mIsSettingPanelParallToCamera = false;
            mMediaPlayerControlPanelObj.SetActive(false);
        }
    }
    #endregion

    #region Quailty
    ///<summary>
    ///更新CurrentQuality\QualityTemplets
    ///</summary>
    private void UpdateQualityObject()
    {
        // Called from OnFirstFrameReady. Without a quality map, or for a non-online video, it only
        // writes a fixed label.
        if (isOnlineVideo && AllQualitiesOfCurrentOnlineVideo != null)
        {
            // Clears the pressed state so SetColorForCurrentQuality puts the label colour back to
            // normal.
            mIsCurrentQualityPressed = false;
            SetColorForCurrentQuality();

            // Old buttons are destroyed and forgotten before new ones are made, so repeated first
            // frames do not leave duplicate buttons.
            for (int i = 0; i < mAllQualityTemplets.Count; i++)
            {
                Destroy(mAllQualityTemplets[i]);
            }
            mAllQualityTemplets.Clear();

            // The label comes from QualityUtil.VIDEOQUALITY, so currentVideoQuality must be one of
            // its keys.
            mCurrentQualityText.text = QualityUtil.VIDEOQUALITY[currentVideoQuality];
            if (mPlayedQualityOnce != null && !mPlayedQualityOnce.Contains(QualityUtil.VIDEOQUALITY[currentVideoQuality]))
            {
                mPlayedQualityOnce.Add(QualityUtil.VIDEOQUALITY[currentVideoQuality]);
            }
            if (mAlreadySendTrackDataQuality != null && !mAlreadySendTrackDataQuality.Contains(QualityUtil.VIDEOQUALITY[currentVideoQuality]))
            {
                // Reporting uses mTraceManager found in InitComponent; the label is then recorded
                // so it is sent once per video.
                mTraceManager.OnlineVideoQualityPlay(mOnlineVideoID, mOnlineVideoName, QualityUtil.VIDEOQUALITY[currentVideoQuality]);
                mAlreadySendTrackDataQuality.Add(QualityUtil.VIDEOQUALITY[currentVideoQuality]);
            }
            

            // Keys are sorted ascending and the list below is built from that re-created
            // dictionary, so index 0 holds the lowest key.
            Dictionary<int, string> orderAllQualitiesOfCurrentOnlineVideo = AllQualitiesOfCurrentOnlineVideo.OrderBy(o => o.Key).ToDictionary(p => p.Key, p => p.Value);
            Vector3 currentPos = Vector3.zero;
            List<int> qualityKeyList = new List<int>(orderAllQualitiesOfCurrentOnlineVideo.Keys);
            // Middle width is 24 per quality, so 3 qualities give 72. It sits left of the right
            // piece with centres half of each width apart: with a right piece 20 wide its centre
            // is 36 + 10 = 46 left of the right piece's. The left piece is placed the same way
            // left of the middle.
            mQualityMiddleBGRect.sizeDelta = new Vector2(24 * qualityKeyList.Count, mQualityMiddleBGRect.sizeDelta.y);
            mQualityMiddleBGRect.anchoredPosition3D = mQualityRightBGRect.anchoredPosition3D + new Vector3(-1 * (mQualityMiddleBGRect.sizeDelta.x / 2 + mQualityRightBGRect.sizeDelta.x / 2), 0, 0);
            mQualityLeftBGRect.anchoredPosition3D = mQualityMiddleBGRect.anchoredPosition3D + new Vector3(-1 * (mQualityMiddleBGRect.sizeDelta.x / 2 + mQualityLeftBGRect.sizeDelta.x / 2), 0, 0);
            for (int i = 0; i < qualityKeyList.Count; i++)
            {
                // Buttons run right to left, one button width apart, starting just inside the
                // right piece. With the right piece at x 0 and 20 wide, the background at x 100
                // and a button 24 wide: i = 0 gives 100 - 10 - 12 = 78, i = 1 gives 54, i = 2
                // gives 30.
                currentPos.x = mQualityRightBGRect.anchoredPosition3D.x + mQualityBGRect.anchoredPosition3D.x - mQualityRightBGRect.sizeDelta.x / 2 - mQualityTempletButtonRT.sizeDelta.x / 2
                                - mQualityTempletButtonRT.sizeDelta.x / 2 * 2 * i;
                currentPos.y = mCurrentQualityRT.anchoredPosition3D.y;
                currentPos.z = mCurrentQualityRT.anchoredPosition3D.z;
                GameObject qualityButton = Instantiate(mQualityTempletButtonObj);
                // Labelled before it joins the panel: while the panel is hidden its Text is not found.
                qualityButton.GetComponentInChildren<Text>().text = QualityUtil.VIDEOQUALITY[qualityKeyList[i]];
                // Each clone joins the current-quality button's parent and gets zero local
                // rotation and unit scale, then starts hidden until the list is opened.
                qualityButton.transform.SetParent(mCurrentQualityRT.parent);
                qualityButton.GetComponent<RectTransform>().anchoredPosition3D = currentPos;
                qualityButton.GetComponent<RectTransform>().localEulerAngles = Vector3.zero;
                qualityButton.GetComponent<RectTransform>().localScale = Vector3.one;
                qualityButton.SetActive(false);
                mAllQualityTemplets.Add(qualityButton);
            }
        }
        else
        {
            mCurrentQualityText.text = "默认";
        }
    }

    ///<summary>
    ///CurrentQuality的OnClick
    ///</summary>
    public void OnCurrentQualityClick()
    {
        if (isOnlineVideo && AllQualitiesOfCurrentOnlineVideo != null)
        {
            // Opening recolours the buttons, cancels every pending Invoke (including a pending
            // retry or volume timer), schedules the list to close after 5 seconds and closes the
            // volume slider.
            if (!mIsCurrentQualityPressed)
            {//未按下
                SetQualityTempletVibility(true);
                mIsCurrentQualityPressed = true;
                //更新所有Quality模版颜色
                RefreshQualityTempletObject();
                CancelInvoke();
                Invoke("SetQualityTempletInvisible", 5f);
                SetVolumeSliderVibility(false);
                mIsVolumePressed = false;
            }
            else if (mIsCurrentQualityPressed)
            {//已按下
                SetQualityTempletVibility(false);
                mIsCurrentQualityPressed = false;
            }
        }
    }

    ///<summary>
    ///CurrentQuality鼠标进入效果
    ///</summary>
    public void OnCurrentQualityPointerEnter()
    {
        mCurrentQualityButtonObj.transform.DOLocalMoveZ(-12f, 0.2f);
        // Hover also turns the circle green and the label yellow-green; exit and reset put back
        // grey and white.
        mCurrentQualityBGCircleObj.GetComponent<Image>().sprite = mBGCircleGreenImage;
        mCurrentQualityObj.GetComponentInChildren<Text>().color = mCurrentQualityHoverColor;
    }

    ///<summary>
    ///CurrentQuality鼠标退出效果
    ///</summary>
    public void OnCurrentQualityPointerExit()
    {
        mCurrentQualityButtonObj.transform.DOLocalMoveZ(0f, 0.2f);
        mCurrentQualityBGCircleObj.GetComponent<Image>().sprite = mBGCircleGreyImage;
        mCurrentQualityObj.GetComponentInChildren<Text>().color = mCurrentQualityNormalColor;
    }

    ///<summary>
    ///CurrentQuality重置到正常状态
    ///</summary>
    public void ResetCurrentQualityToNormal()
    {
        mCurrentQualityButtonRect.anchoredPosition3D = mCurrentQualityButtonOriPos;
        mCurrentQualityBGCircleObj.GetComponent<Image>().sprite = mBGCircleGreyImage;
        mCurrentQualityObj.GetComponentInChildren<Text>().color = mCurrentQualityNormalColor;
    }

    ///<summary>
    ///QualityTemplet是否可见设置为invisible
    ///</summary>
    private void SetQualityTempletInvisible()
    {
        // This is the method the 5-second timer calls; closing also clears the pressed flag and
        // snaps the buttons' z offsets back.
        SetQualityTempletVibility(false);
        mIsCurrentQualityPressed = false;
        ResetQualityTempletToNormal();
    }

    ///<summary>
    ///QualityTemplet是否可见
    ///</summary>
    private void SetQualityTempletVibility(bool visible)
    {
        if (mAllQualityTemplets != null)
        {
            for (int i = 0; i < mAllQualityTemplets.Count; i++)
            {
                // Only objects whose state differs are toggled, so repeated calls change nothing
                // further.
                if (mAllQualityTemplets[i].activeSelf == !visible)
                {
                    mAllQualityTemplets[i].SetActive(visible);
                }
            }
        }
        if (mQualityBGObj.activeSelf == !visible)
        {
            mQualityBGObj.SetActive(visible);
        }
    }

    ///<summary>
    ///CurrentQuality颜色
    ///</summary>
    private void SetColorForCurrentQuality()
    {
        // Its one call, in UpdateQualityObject, comes right after the flag is cleared, so there it
        // sets the normal colour.
        if (mIsCurrentQualityPressed)
        {
            mCurrentQualityText.color = mCurrentQualityHoverColor;
        }
        else if (!mIsCurrentQualityPressed)
        {
            mCurrentQualityText.color = mCurrentQualityNormalColor;
        }
    }
    #endregion

    #region Volume
    ///<summary>
    ///VolumeButton的OnClick
    ///</summary>
    public void OnVolumeButtonClick()
    {
        // Opening cancels pending Invokes, closes the slider after 5 seconds unless clicked again,
        // and shuts the quality list.
        if (!mIsVolumePressed)
        {//未按下
            SetVolumeSliderVibility(true);
            mIsVolumePressed = true;
            CancelInvoke();
            Invoke("SetVolumeSliderInvisible", 5f);
            SetQualityTempletVibility(false);
            mIsCurrentQualityPressed = false;
        }
        else if (mIsVolumePressed)
        {
            SetVolumeSliderVibility(false);
            mIsVolumePressed = false;
        }
    }

    ///<summary>
    ///VolumeButton鼠标进入效果
    ///</summary>
    public void OnVolumeButtonPointerEnter()
    {
        mVolumeButtonObj.transform.DOLocalMoveZ(-12f, 0.2f);
        mVolumeBGCircleObj.GetComponent<Image>().sprite = mBGCircleGreenImage;
        // Hover picks the green mute or green volume sprite from the slider value; exit and reset
        // pick the normal ones the same way.
        if (mVolumeSlider.value <= 0)
        {
            mVolumeObj.GetComponent<Image>().sprite = mVolumeMuteGreenImage;
        }
        else
        {
            mVolumeObj.GetComponent<Image>().sprite = mVolumeGreenImage;
        }
    }

    ///<summary>
    ///VolumeButton鼠标退出效果
    ///</summary>
    public void OnVolumeButtonPointerExit()
    {
        mVolumeButtonObj.transform.DOLocalMoveZ(0f, 0.2f);
        mVolumeBGCircleObj.GetComponent<Image>().sprite = mBGCircleGreyImage;
        if (mVolumeSlider.value <= 0)
        {
            mVolumeObj.GetComponent<Image>().sprite = mVolumeMuteNormalImage;
        }
        else
        {
            mVolumeObj.GetComponent<Image>().sprite = mVolumeNormalImage;
        }
    }

    ///<summary>
    ///Volume重置到正常状态
    ///</summary>
    public void ResetVolumeButtonToNormal()
    {
        mVolumeButtonRect.anchoredPosition3D = mVolumeButtonOriPos;
        mVolumeBGCircleObj.GetComponent<Image>().sprite = mBGCircleGreyImage;
        if (mVolumeSlider.value <= 0)
        {
            mVolumeObj.GetComponent<Image>().sprite = mVolumeMuteNormalImage;
        }
        else
        {
            mVolumeObj.GetComponent<Image>().sprite = mVolumeNormalImage;
        }
    }

    public void OnVolumeSliderPointerEnter()
    {
    }

    public void OnVolumeSliderPointerExit()
    {
    }

    ///<summary>
    ///VolumeSlider是否可见
    ///</summary>
    private void SetVolumeSliderVibility(bool visible)
    {
        // Slider and its background are toggled together, each only when its state differs.
        if (mVolumeSliderBarObj.activeSelf == !visible)
        {
            mVolumeSliderBarObj.SetActive(visible);
        }
        if (mVolumeSliderBGObj.activeSelf == !visible)
        {
            mVolumeSliderBGObj.SetActive(visible);
        }
    }

    ///<summary>
    ///VolumeSlider设置为不可见
    ///</summary>
    private void SetVolumeSliderInvisible()
    {
        // Called by the 5-second timer from OnVolumeButtonClick and from OnFirstFrameReady.
        SetVolumeSliderVibility(false);
        mIsVolumePressed = false;
    }
    #endregion

    #region OnLineVideo Quality
   
    ///<summary>
    ///QualityTemplet鼠标进入效果
    ///</summary>
    public void OnQualityTempletPointerEnter(GameObject quality)
    {
        // Templet events pass a child of the button, so the tween moves its parent, the button
        // itself, to local z -6.
        quality.transform.parent.DOLocalMoveZ(-6f, 0.2f);
    }

    ///<summary>
    ///QualityTemplet鼠标退出效果
    ///</summary>
    public void OnQualityTempletPointerExit(GameObject quality)
    {
        quality.transform.parent.DOLocalMoveZ(0f, 0.2f);
    }

    ///<summary>
    ///QualityTemplet重置到正常状态
    ///</summary>
    public void ResetQualityTempletToNormal()
    {
        // Keeps x and y and sets z to 0 on every created button, undoing any hover offset.
        for (int i = 0; i < mAllQualityTemplets.Count; i++)
        {
            Vector3 currentVector = mAllQualityTemplets[i].GetComponent<RectTransform>().anchoredPosition3D;
            mAllQualityTemplets[i].GetComponent<RectTransform>().anchoredPosition3D = new Vector3(currentVector.x, currentVector.y, 0);
        }
    }

    ///<summary>
    ///各清晰度模版的OnClick
    ///</summary>
    public void OnQualityTempletClick(GameObject quality)
    {
        if (isOnlineVideo && AllQualitiesOfCurrentOnlineVideo != null)
        {
            // The passed object carries the label Text. Clicking the playing quality goes through
            // OnCurrentQualityClick, which closes the open list.
            if (quality.GetComponent<Text>().text.Trim().Equals(mCurrentQualityText.text.Trim()))
            {//当前已是相应清晰度
                OnCurrentQualityClick();
            }
            else
            {//当前不是相应清晰度
                // The label is matched back to its key by a linear search of
                // QualityUtil.VIDEOQUALITY; the first match wins and ends the loop.
                foreach (int key in QualityUtil.VIDEOQUALITY.Keys)
                {
                    if (QualityUtil.VIDEOQUALITY[key].Equals(quality.GetComponent<Text>().text.Trim()))
                    {
                        // Resume position is slider value times stored duration: a value of 0.25
                        // with a duration of 120000 gives 30000. OnFirstFrameReady seeks there
                        // once the new stream's first frame is ready.
                        mPlayPosition = (int)(mVideoSliderBarObj.GetComponent<Slider>().value * mOnLineVideoDuration);
                        SetQualityTempletVibility(false);
                        currentVideoQuality = key;
                        // The chosen label is also kept in UserRuntimeData, and the new quality's
                        // URL from the map is handed to Unity2AndroidProxy to play.
                        UserRuntimeData.VIDEO_QUALITY = QualityUtil.VIDEOQUALITY[currentVideoQuality];

                        if (m_srcVideo.gameObject.GetComponent<MeshRenderer>() != null)
                        {
                            m_srcVideo.GetComponent<MeshRenderer>().material.mainTexture = mSphereLoadDummyTexture;
                        }
                        Unity2AndroidProxy.Instance.playVRVideoByURL(AllQualitiesOfCurrentOnlineVideo[key]);
                        break;
                    }
                }
            }
        }
    }

    ///<summary>
    ///更新QualityTemplet的颜色
    ///</summary>
    private void RefreshQualityTempletObject()
    {
        if (isOnlineVideo && AllQualitiesOfCurrentOnlineVideo != null)
        {
            for (int i = 0; i < mAllQualityTemplets.Count; i++)
            {
                // Highlights the button whose label equals the trimmed current label; the others
                // go back to white.
                if (mAllQualityTemplets[i].GetComponentInChildren<Text>().text.Equals(mCurrentQualityText.text.Trim()))
                {
                    mAllQualityTemplets[i].GetComponentInChildren<Text>().color = mQualityTempletSelectedColor;
                }
                else
                {
                    mAllQualityTemplets[i].GetComponentInChildren<Text>().color = mQualityTempletNormalColor;
                }
            }
        }
       
    }
    #endregion

    #region ToastPannel 
    /// <summary>
    /// 设置Toast不过canvas是World类型时是需要单独设置的,将canvas的Ray Cast 交给VRTK
    /// </summary>
    /// <param name="canvas"></param>
    public void SetWorldCanvas(Canvas canvas)
    {
        if (canvas.renderMode != RenderMode.WorldSpace)
        {
            // Canvases not in world space are left untouched.
            return;
        }
        // Hit testing moves to VRTK_UIGraphicRaycaster: one is added if missing, copies the
        // settings of an enabled GraphicRaycaster, and that raycaster is then disabled.
        var GR = canvas.gameObject.GetComponent<GraphicRaycaster>();
        var VGR = canvas.gameObject.GetComponent<VRTK.VRTK_UIGraphicRaycaster>();
        if (!VGR)
        {
            VGR = canvas.gameObject.AddComponent<VRTK.VRTK_UIGraphicRaycaster>();
        }

        if (GR && GR.enabled)
        {
            VGR.ignoreReversedGraphics = GR.ignoreReversedGraphics;
            VGR.blockingObjects = GR.blockingObjects;
            GR.enabled = false;
        }

        var rectTransf = canvas.GetComponent<RectTransform>();
        var size = rectTransf.sizeDelta;

        if (!canvas.gameObject.GetComponent<BoxCollider>())
        {

            // The box matches the canvas rect in width and height, is 10 deep and is centred at z
            // 5, so it spans local z 0 to 10.
            var box = canvas.gameObject.AddComponent<BoxCollider>();
            box.size = new Vector3(size.x, size.y, 10);
            box.center = new Vector3(0, 0, 5);
        }

        if (!canvas.gameObject.GetComponent<Image>())
        {
            // A clear Image is added only when none exists, giving the canvas an invisible
            // graphic.
            var img = canvas.gameObject.AddComponent<Image>();
            img.color = Color.clear;
        }
    }
    #endregion

    #region Destroy
    private void RegisterEvent()
    {
        // Called once the network checker is found, from InitComponent or OnEnable; both guard on
        // the checker being null, so the handlers are hooked once per instance.
        m_srcVideo.OnReady += OnReady;
        m_srcVideo.OnVideoFirstFrameReady += OnFirstFrameReady;
        m_srcVideo.OnEnd += OnEnd;

        m_srcVideo.OnVideoError += OnVideoError;
        m_srcVideo.exceptionHappened += OnExceptionHappened;

        mNetWorkStatusChecker.netWorkStatusEventHandler += NetWorkStatusChange;
    }

    private void UnRegisterEvent()
    {
        m_srcVideo.OnReady -= OnReady;
        m_srcVideo.OnVideoFirstFrameReady -= OnFirstFrameReady;
        m_srcVideo.OnEnd -= OnEnd;

        m_srcVideo.OnVideoError -= OnVideoError;
        m_srcVideo.exceptionHappened -= OnExceptionHappened;

        mNetWorkStatusChecker.netWorkStatusEventHandler -= NetWorkStatusChange;
    }

    void OnDestroy()
    {
        // Unhooks the same six handlers that RegisterEvent adds.
        UnRegisterEvent();
    }
    #endregion
}
