using System.Collections.Generic;
using UnityEngine;
using caltetra;

/// <summary>
/// Opens the detail panels over the main panel and goes back through them, one stack of panels
/// with mMainPanel at the bottom. The panel in front is the only resumed one: opening pauses the
/// panel below, and Back pauses and destroys the front panel and resumes the one below. Each move
/// is played by mPanelSwitchCtrl; until it ends, mIsAnimationFinished is false and further jumps
/// and Back are ignored.
/// </summary>
public class JumpUtil : MonoBehaviour
{
    public const string KEY_TOPIC_INFO = "topic_info";
    public const string KEY_TOPIC_ID = "topic_id";
    public const string KEY_VIDOE_DETAIL = "video_detail";
    public const string KEY_VIDOE_ID = "video_id";
    public const string KEY_LOCAL_FILE = "local_file";

    public static JumpUtil Instance;

    public PanelSwitchCtrl mPanelSwitchCtrl;
    /// <summary>
    /// Opened panels are placed beside it, under the same parent.
    /// </summary>
    public UIPanel mMainPanel;

    [HideInInspector]
    public bool mIsAnimationFinished = true;

    private List<UIPanel> mPanels = new List<UIPanel>();

    private StateManager.AppState mStateBeforeLocalFile;

    void Awake()
    {
        Instance = this;
    }

    void Start()
    {
        mPanels.Add(mMainPanel);
    }

    public void Go2Play(VRVideo video)
    {
        Unity2AndroidProxy.Instance.playOnlineVideo(video);
    }

    public void Go2LocalPlay(LocalVideo video, bool isDefaultDirVideo)
    {
        Unity2AndroidProxy.Instance.playLocalVideo(video.filePath, isDefaultDirVideo);
    }

    public void Go2VideoDetail(VRVideo video)
    {
        Open(UIResourceType.VideoDetail, new JumpArgs().Put(KEY_VIDOE_DETAIL, video));
    }

    public void Go2TopicDetail(VRVideoTopicInfo topicInfo)
    {
        Open(UIResourceType.TopicDetail, new JumpArgs().Put(KEY_TOPIC_INFO, topicInfo));
    }

    public void Go2LocalFilePanel(LocalVideo video)
    {
        if (Open(UIResourceType.LocalFilePanel, new JumpArgs().Put(KEY_LOCAL_FILE, video)))
        {
            // LocalFilePanel scrolls only in this state; Back gives the state before it back.
            mStateBeforeLocalFile = StateManager.Instance.App_State;
            StateManager.Instance.App_State = StateManager.AppState.AppAtVideoLocalCategory;
        }
    }

    private bool Open(UIResourceType type, JumpArgs args)
    {
        if (!mIsAnimationFinished)
        {
            return false;
        }
        UIPanel prev = mPanels[mPanels.Count - 1];
        // Paused before the new panel exists, so views that register themselves on enable (the
        // page switch, the page counter) are not undone by the pause.
        prev.OnPause();

        GameObject panelObject = UIResourceLoader.getTypeImage(type);
        panelObject.transform.SetParent(mMainPanel.transform.parent);
        panelObject.transform.localPosition = Vector3.zero;
        panelObject.transform.localEulerAngles = Vector3.zero;
        panelObject.transform.localScale = Vector3.one;
        UIPanel panel = panelObject.GetComponent<UIPanel>();
        // Set before the panel's Start, which reads them.
        panel.SetJumpArgs(args);
        mPanels.Add(panel);

        // The panel is resumed once it is in, so after its Start.
        mIsAnimationFinished = false;
        mPanelSwitchCtrl.SetFollowers(panel.transform, prev.transform);
        mPanelSwitchCtrl.SetInListener(null, delegate
        {
            mPanelSwitchCtrl.Reset();
            mIsAnimationFinished = true;
            panel.OnResume();
        });
        mPanelSwitchCtrl.PanelIn();
        return true;
    }

    /// <summary>
    /// Does nothing on the main panel.
    /// </summary>
    public void Back()
    {
        if (!mIsAnimationFinished || mPanels.Count <= 1)
        {
            return;
        }
        UIPanel curr = mPanels[mPanels.Count - 1];
        UIPanel prev = mPanels[mPanels.Count - 2];
        mPanels.RemoveAt(mPanels.Count - 1);
        curr.OnPause();
        if (curr is LocalFilePanel)
        {
            StateManager.Instance.App_State = mStateBeforeLocalFile;
        }

        mIsAnimationFinished = false;
        mPanelSwitchCtrl.SetFollowers(curr.transform, prev.transform);
        mPanelSwitchCtrl.SetOutListener(null, delegate
        {
            mPanelSwitchCtrl.Reset();
            // Disabled before prev resumes: its views' OnDisable, run by the destroy at the frame's end,
            // would otherwise undo what prev's resume registers (the page switch, the page counter).
            curr.gameObject.SetActive(false);
            Destroy(curr.gameObject);
            mIsAnimationFinished = true;
            prev.OnResume();
        });
        mPanelSwitchCtrl.PanelOut();
    }
}
