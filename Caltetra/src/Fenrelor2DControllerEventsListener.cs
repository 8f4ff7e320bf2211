/*
 * Simulates controller input on a desktop. Keyboard T and G stand in for trigger and grip, and the
 * mouse steers this object's rotation while its position stays pinned to where it started. Start
 * finds scene objects by name and caches the pointer components. Update polls the keys each frame,
 * re-aims the transform and passes the pointer tip's world position to any visible seek bar. OnGUI
 * draws buttons that switch between 2D mode and Vive mode by enabling one event-system input and
 * pointer set and disabling the other, moving the camera rig, and recording the mode in
 * mInputModule.
 */
using UnityEngine;
using VRTK;

using FENRELOR;
/// <summary>
/// 模拟Vive事件脚本
/// </summary>
public class Fenrelor2DControllerEventsListener : MonoBehaviour
{
    #region ————————参数变量————————————
    private GameObject mMediaPlaySphere;            //视频播放球体
    private GameObject mUICenterObj;                //UI对象

    private MediaPlayerControlPanel mMediaPlayerControlPanelScript; //控制面板脚本
    private ClickPanel mClickPanelScript;               //主界面控制脚本
    private UIManager mUIManager;                       //UI管理脚本

    private Vector3 mPosition = Vector3.zero;           //位置
    private Vector3 mRation = Vector3.zero;             //角度

    private int mScrrenWidth;
    private int mScrrenHeight;

    #endregion

    #region Unity入口函数
    //初始化
    private void Start()
    {
        InitComponent();

        // Captured once here; Update writes it back every frame, so the object keeps its start
        // position and only rotates.
        mPosition = transform.position;

        if (msimplePointer == null)
        {
            msimplePointer = GetComponent<Fenrelor_SimplePointer>();
        }

        if (msimplePointer != null)
        {
            // Cached so Update can read the tip position each frame; it stays null if this object
            // has no Fenrelor_SimplePointer, and then the seek bars receive no position.
            mPointerTipTrans = msimplePointer.pointerTip.transform;
        }
        if (mFenrelor_UIPointer == null)
        {
            mFenrelor_UIPointer = GetComponent<Fenrelor_UIPointer>();
        }
    }
    //循环
    private void Update()
    {
        if (Input.GetKeyDown(KeyCode.T))
        {
            DoTriggerPressed();
        }
        if (Input.GetKeyDown(KeyCode.G))
        {
            DoGripPressed();
        }
        // The screen size is re-read every frame, so resizing the window keeps the centre used
        // below correct.
        mScrrenWidth = Screen.width;
        mScrrenHeight = Screen.height;
        transform.position = mPosition;
        // Rotation is 0.12 degrees per pixel of cursor offset from the screen centre, using
        // integer halves. On a 1920x1080 screen a cursor at (1160, 640) gives x = -0.12*(640-540)
        // = -12 and y = 0.12*(1160-960) = 24.
        mRation.x = -0.12f * (Input.mousePosition.y - mScrrenHeight / 2);
        mRation.y = 0.12f * (Input.mousePosition.x - mScrrenWidth / 2);
        mRation.z = 0;
        transform.eulerAngles = mRation;

        // Only a seek bar whose object is active receives the tip position through
        // mColliderPosInWorld.
        if (mVideoSeekBarCtrl.gameObject.activeSelf && mPointerTipTrans != null)
        {
            mVideoSeekBarCtrl.mColliderPosInWorld = mPointerTipTrans.position;
        }
        if (mVolumeSeekBarCtrl.gameObject.activeSelf && mPointerTipTrans != null)
        {
            mVolumeSeekBarCtrl.mColliderPosInWorld = mPointerTipTrans.position;
        }
    }
    #endregion

    #region 初始化组件
    //初始化相关变量
    private void InitComponent()
    {
        // Each lookup proceeds only when the named child exists under its root. Otherwise the
        // cached script stays null, and DoTriggerPressed and DoGripPressed later use it.
        if (GameObject.Find("MediaPlayerRoot").transform.Find("MediaPlayerControlPanel"))
        {
            mMediaPlayerControlPanelScript = GameObject.Find("MediaPlayerRoot").transform.Find("MediaPlayerControlPanel").GetComponent<MediaPlayerControlPanel>();
            if (mMediaPlayerControlPanelScript == null)
            {
                Debug.LogError("Can Not Find Component MediaPlayerControlPanel");
            }
        }

        if (GameObject.Find("Menu").transform.Find("UICenter"))
        {
            // UIManager is read from the Menu root itself, while ClickPanel below is read from its
            // UICenter child.
            mUIManager = GameObject.Find("Menu").GetComponent<UIManager>();
            if (mUIManager == null)
            {
                Debug.LogError("Can Not Find Component UIManager");
            }

            mUICenterObj = GameObject.Find("Menu").transform.Find("UICenter").gameObject;
            mClickPanelScript = GameObject.Find("Menu").transform.Find("UICenter").GetComponent<ClickPanel>();
            if (mClickPanelScript == null)
            {
                Debug.LogError("Can Not Find Component ClickPanel");
            }
        }

        if (GameObject.Find("MediaPlay").transform.Find("Sphere"))
        {
            mMediaPlaySphere = GameObject.Find("MediaPlay").transform.Find("Sphere").gameObject;
            if (mMediaPlaySphere == null)
            {
                Debug.LogError("Can Not Find GameObject MediaPlay/Sphere");
            }
        }
    }
    #endregion

    #region ============== VIVE 事件模拟  =============
    //菜单按钮模拟
    private void DoApplicationMenuPressed(object sender, ControllerInteractionEventArgs e)
    {

    }

    //触摸板模拟
    private void DoTouchpadPressed(object sender, ControllerInteractionEventArgs e)
    {

    }


    //处理手柄Trigger按下事件 模拟
    void DoTriggerPressed()
    {
        // The trigger acts only while a video plays. A visible panel is hidden unless the ray is
        // over it, a hidden panel is shown, and this object is passed along with the request.
        if (StateManager.Instance.App_State == StateManager.AppState.PlayingVideo)
        {
            if (mMediaPlayerControlPanelScript.gameObject.activeSelf)
            {
                if (!mMediaPlayerControlPanelScript.mIsRayCastInControlPanel)
                {
                    mMediaPlayerControlPanelScript.SwitchMPControlPanelVisibility(false, gameObject);
                }

            }
            else if (!mMediaPlayerControlPanelScript.gameObject.activeSelf)
            {
                mMediaPlayerControlPanelScript.SwitchMPControlPanelVisibility(true, gameObject);
            }
        }
    }

    //处理手柄grip按下事件 模拟
    void DoGripPressed()
    {
        // In the main menu, grip only sets this UIManager flag; the effect of the flag is handled
        // inside UIManager.
        if (StateManager.Instance.App_State == StateManager.AppState.MainMenu)
        {
            mUIManager.mIsSettingPanelParallToCamera = true;
        }
    }
    #endregion

    #region 2DGUI
    /// <summary>
    /// Immediate-mode GUI runs every frame. The last two buttons have no action and serve as labels
    /// for the current mode and the playing video.
    /// </summary>
    private void OnGUI()
    {
        if (GUI.Button(new Rect(0, 50, 100, 50), "2D操作模式"))
        {
            SetToFenrelor2D();
        }
        if (GUI.Button(new Rect(0, 150, 100, 50), "Vive操作模式"))
        {
            SetToVive();
        }

        if (GUI.Button(new Rect(0, 250, 200, 50), GetInputModule()))
        {
        }
        if (GUI.Button(new Rect(0, 350, 400, 50), getVideoName()))
        {

        }
    }
    private string getVideoName() {
        string result = string.Empty;
        // Outside video playback the label text is an empty string.
        if (StateManager.Instance.App_State == StateManager.AppState.PlayingVideo)
        {

            result += UserRuntimeData.VIDEO_Name;
        }
        return result;
    }
    //切换到 Fenrelor2D操作模式
    private void SetToFenrelor2D()
    {
        //Fenrelor2D的事件订阅方式
        if (mFenrelor_EventSystemVRInput == null && mEventSystemObj != null)
        {
            // Fetched lazily on the first switch and cached. If mEventSystemObj is unassigned,
            // neither event-system input is changed.
            mFenrelor_EventSystemVRInput = mEventSystemObj.GetComponent<Fenrelor_EventSystemVRInput>();
        }
        if (mFenrelor_EventSystemVRInput != null)
        {
            mFenrelor_EventSystemVRInput.enabled = true;
        }
        if (msimplePointer != null)
        {
            msimplePointer.enabled = true;
        }
        if (mFenrelor_UIPointer != null)
        {
            mFenrelor_UIPointer.enabled = true;
        }

        //Vive的事件订阅方式
        if (mVRTK_EventSystemVRInput == null && mEventSystemObj != null)
        {
            mVRTK_EventSystemVRInput = mEventSystemObj.GetComponent<VRTK_EventSystemVRInput>();
        }
        if (mVRTK_EventSystemVRInput != null)
        {
            // Both inputs sit on the same event-system object; enabling one and disabling the
            // other leaves a single source driving UI events.
            mVRTK_EventSystemVRInput.enabled = false;
        }
        
        //相机放在相应的位置
        if(mCameraRigObj != null)
        {
            // 2D mode raises the rig to y = 1.2, and SetToVive returns it to the origin.
            mCameraRigObj.transform.position = new Vector3(0,1.2f,0);
        }

        // Set after the components are switched, so the GUI label names the mode just applied.
        mInputModule = InputModule.Fenrelor2D;
    }
    //切换到 Vive操作模式
    private void SetToVive()
    {
        //Fenrelor2D的事件订阅方式
        if (mFenrelor_EventSystemVRInput == null && mEventSystemObj != null)
        {
            mFenrelor_EventSystemVRInput = mEventSystemObj.GetComponent<Fenrelor_EventSystemVRInput>();
        }
        if (mFenrelor_EventSystemVRInput != null)
        {
            mFenrelor_EventSystemVRInput.enabled = false;
        }

        //Vive的事件订阅方式
        if (mVRTK_EventSystemVRInput == null && mEventSystemObj != null)
        {
            mVRTK_EventSystemVRInput = mEventSystemObj.GetComponent<VRTK_EventSystemVRInput>();
        }
        if (mVRTK_EventSystemVRInput != null)
        {
            // Mirror of SetToFenrelor2D: VRTK input is turned on and the Fenrelor pointers are
            // turned off. Neither switch touches mLeftControllerObj or mRightControllerObj.
            mVRTK_EventSystemVRInput.enabled = true;
        }
        if (msimplePointer != null)
        {
            msimplePointer.enabled = false;
        }
        if (mFenrelor_UIPointer != null)
        {
            mFenrelor_UIPointer.enabled = false;
        }
        //相机放在相应的位置
        if (mCameraRigObj != null)
        {
            mCameraRigObj.transform.position = Vector3.zero;
        }

        mInputModule = InputModule.Vive;
    }

    /// <summary>
    /// This only records the mode. No component is switched until a button calls SetToFenrelor2D or
    /// SetToVive.
    /// </summary>
    [HideInInspector]
    public InputModule mInputModule = InputModule.Fenrelor2D;

    /// <summary>
    /// 输入模式
    /// </summary>
    public enum InputModule
    {
        /// <summary>
        /// The explicit values start at 1, so a zero value matches neither member, and
        /// GetInputModule would then return only its prefix.
        /// </summary>
        Fenrelor2D = 1,
        Vive = 2
    }

    private string GetInputModule()
    {
        string result = "当前操作模式为:";
        // The result is the prefix followed by the mode name.
        if (mInputModule == InputModule.Fenrelor2D)
        {
            result += "2D操作模式";
        }
        else if (mInputModule == InputModule.Vive)
        {
            result += "Vive操作模式";
        }
        return result;
    }
    #endregion

    /// <summary>
    /// Fenrelor_SimplePointer 设置为激活
    /// </summary>
    public FENRELOR.Fenrelor_SimplePointer msimplePointer;
    /// <summary>
    /// Tip transform of msimplePointer, set in Start and read every frame in Update.
    /// </summary>
    private Transform mPointerTipTrans;

    /// <summary>
    /// 视频进度条碰撞组件
    /// </summary>
    public VideoSeekBarCtrl mVideoSeekBarCtrl;
    /// <summary>
    /// 音量进度条碰撞组件
    /// </summary>
    public VolumeSeekBarCtrl mVolumeSeekBarCtrl;

    #region ========= Vive 输入事件关闭，Zion事件输入打开 ==========
    /// <summary>
    /// Must carry both VRTK_EventSystemVRInput and Fenrelor_EventSystemVRInput for either switch to
    /// change input.
    /// </summary>
    public GameObject mEventSystemObj;
    private VRTK_EventSystemVRInput mVRTK_EventSystemVRInput;
    private Fenrelor_EventSystemVRInput mFenrelor_EventSystemVRInput;
    #endregion

    #region ======== Vive 输入对象的关闭或显示 ========
    public GameObject mCameraRigObj;
    public GameObject mLeftControllerObj;
    public GameObject mRightControllerObj;
    #endregion

    #region ======== Fenrelor 图片输入事件的关闭或显示 =======
    /// <summary>
    /// Enabled in 2D mode together with msimplePointer and disabled in Vive mode; Start fills it
    /// from this object if it is not assigned.
    /// </summary>
    public FENRELOR.Fenrelor_UIPointer mFenrelor_UIPointer;
    #endregion

    private void OnDestroy()
    {

    }
}
