/*
 * Shows the Back and Replay choices on a world-space Canvas, which it hands to the control panel
 * at Start. Both clicks hide this panel and forward to the control panel: Back also swaps the
 * sphere's texture for the placeholder and returns to file browsing, while Replay restarts the
 * current video. Hovering slides each button along local Z.
 */
using UnityEngine;
using DG.Tweening;

public class MediaPlayOverPanel : MonoBehaviour {
    /// <summary> 控制面板脚本 </summary>
    public MediaPlayerControlPanel mControlPanel;
    /// <summary> 返回按钮GameObject </summary>
    public GameObject mBackButtonObj;
    /// <summary> 重播按钮GameObject </summary>
    public GameObject mRePlayButtonObj;

    void Start () {
        mControlPanel.SetWorldCanvas(GetComponent<Canvas>());

        // 只有全景模式会赋值球体mesh
        if (mControlPanel.m_srcVideo.gameObject.GetComponent<MeshRenderer>() != null) {
            // Using .material gives this renderer its own material instance, so the placeholder
            // texture affects only this sphere.
            mControlPanel.m_srcVideo.GetComponent<MeshRenderer>().material.mainTexture = mControlPanel.mSphereLoadDummyTexture;
        }
    }

    /// <summary> 回退到文件浏览面板 </summary>
    public void OnBackClick () {
        // 只有全景模式会赋值球体mesh
        if (mControlPanel.m_srcVideo.gameObject.GetComponent<MeshRenderer>() != null) {
            mControlPanel.m_srcVideo.GetComponent<MeshRenderer>().material.mainTexture = mControlPanel.mSphereLoadDummyTexture;
        }

        mControlPanel.SwitchToBrowserMode();

        if (gameObject.activeSelf) {
            gameObject.SetActive(false);
        }
        // A zero-duration tween snaps the button back from its -12 hover offset, in case the panel
        // was hidden while hovered.
        mBackButtonObj.transform.DOLocalMoveZ(0, 0);
    }
    public void OnBackPointerEnter () {
        // Over 0.2 s the button slides 12 units toward negative local Z; exit reverses this.
        mBackButtonObj.transform.DOLocalMoveZ(-12, 0.2f);
    }
    public void OnBackPointerExit () {
        mBackButtonObj.transform.DOLocalMoveZ(0, 0.2f);
    }


    /// <summary> 重播当前视频 </summary>
    public void OnRePlayClick () {
        mControlPanel.OnRePlay();

        if (gameObject.activeSelf) {
            gameObject.SetActive(false);
        }
        // Same snap-back as the Back button.
        mRePlayButtonObj.transform.DOLocalMoveZ(0, 0);
    }
    public void OnRePlayPointerEnter () {
        mRePlayButtonObj.transform.DOLocalMoveZ(-12, 0.2f);
    }
    public void OnRePlayPointerExit () {
        mRePlayButtonObj.transform.DOLocalMoveZ(0, 0.2f);
    }

    void OnDestroy () {
    }
}
