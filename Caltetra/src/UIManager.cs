using UnityEngine;

/// <summary>
/// Sits on "Menu", the root of the browser's interface, whose origin is at the viewer.
/// </summary>
public class UIManager : MonoBehaviour
{
    public static UIManager Instance;

    /// <summary>
    /// Set by the grip in the main menu; the next Update turns the menu to where the camera looks
    /// and clears it.
    /// </summary>
    [HideInInspector]
    public bool mIsSettingPanelParallToCamera = false;

    /// <summary>
    /// World units per interface unit, so a world offset divided by it is an offset inside the
    /// interface.
    /// </summary>
    public float UIScale
    {
        get { return transform.lossyScale.x; }
    }

    void Awake()
    {
        Instance = this;
    }

    void Update()
    {
        if (mIsSettingPanelParallToCamera)
        {
            // Only the heading is taken, so the menu stays upright whatever the camera's pitch.
            Transform camera = GameObject.FindGameObjectWithTag("MainCamera").transform;
            transform.eulerAngles = new Vector3(0, camera.eulerAngles.y, 0);
            mIsSettingPanelParallToCamera = false;
        }
    }
}
