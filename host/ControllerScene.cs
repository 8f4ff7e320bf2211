// The controller's part of the scene: the desktop controller that the control panel finds ("2D_Controller"), the
// event system with the input modules its on-screen buttons switch between, the gaze reticle, and the image browser
// canvas that holds the image tiles and the layout helpers no other part of the scene holds. No logic of the
// project's own: the objects, and the fields the Inspector would set.
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using UnityEngine.UI;

public static partial class Host
{
    static partial void BuildControllerScene(List<GameObject> roots)
    {
        GameObject cameraRig = roots.Find(r => r.name == "[CameraRig]");
        Transform eye = cameraRig.transform.Find("Camera (eye)");

        // Both pointer modules; a desktop run starts in the 2D one, so the VRTK module is off.
        GameObject eventSystem = Ui(null, "EventSystem", typeof(FENRELOR.Fenrelor_EventSystemVRInput), typeof(VRTK.VRTK_EventSystemVRInput), typeof(GazeInputModule));
        eventSystem.GetComponent<VRTK.VRTK_EventSystemVRInput>().enabled = false;
        roots.Add(eventSystem);

        GameObject controller = Ui(null, "2D_Controller", typeof(FENRELOR.Fenrelor_SimplePointer), typeof(FENRELOR.Fenrelor_UIPointer), typeof(Fenrelor2DControllerEventsListener));
        FENRELOR.Fenrelor_SimplePointer pointer = controller.GetComponent<FENRELOR.Fenrelor_SimplePointer>();
        pointer.pointerTip = Ui(controller, "PointerTip");
        // The cursor drawn where the ray ends.
        Ui(controller, "Cursor", typeof(Image), typeof(FollowAnimate)).GetComponent<FollowAnimate>().animate = pointer.pointerTip.transform;
        Fenrelor2DControllerEventsListener listener = controller.GetComponent<Fenrelor2DControllerEventsListener>();
        listener.msimplePointer = pointer;
        listener.mFenrelor_UIPointer = controller.GetComponent<FENRELOR.Fenrelor_UIPointer>();
        Transform panel = roots.Find(r => r.name == "MediaPlayerRoot").transform.Find("MediaPlayerControlPanel");
        listener.mVideoSeekBarCtrl = panel.Find("VideoSlider").GetComponent<VideoSeekBarCtrl>();
        listener.mVolumeSeekBarCtrl = panel.Find("VolumeSlider").GetComponent<VolumeSeekBarCtrl>();
        listener.mEventSystemObj = eventSystem;
        listener.mCameraRigObj = cameraRig;
        listener.mLeftControllerObj = cameraRig.transform.Find("Controller (left)").gameObject;
        listener.mRightControllerObj = cameraRig.transform.Find("Controller (right)").gameObject;
        roots.Add(controller);

        // The gaze reticle: a center dot and a ring that fills while the gaze stays.
        GameObject reticle = Ui(eye.gameObject, "GazePointer", typeof(GazeFuse));
        GazeFuse fuse = reticle.GetComponent<GazeFuse>();
        fuse.center = Ui(reticle, "Center", typeof(Image)).GetComponent<Image>();
        fuse.center.transform.localScale = new Vector3(0.6f, 0.6f, 0.6f);
        fuse.progress = Ui(reticle, "Progress", typeof(Image)).GetComponent<Image>();
        fuse.progress.fillAmount = 0;
        fuse.cameraTransform = eye;
        fuse.distanceScale = 0.1f;

        // The video sphere is seen from inside: its mesh's texture coordinates are mirrored once it shows.
        GameObject sphere = roots.Find(r => r.name == "MediaPlay").transform.Find("Sphere").gameObject;
        sphere.GetComponent<MeshFilter>().mesh.uv = new[] { new Vector2(0, 0), new Vector2(0.25f, 0.5f), new Vector2(1, 1) };
        AddComponent<SphereMirror>(sphere);

        roots.Add(ImageBrowser());
    }

    /// <summary>
    /// The image browser: a main page (a poster, a title, a video card, and two tabbed pages: a wall of image tiles
    /// and the paged images) and the detail panel it zooms to; LoadPanelData reads the panel values of "UIParams"
    /// (the browser's UIParams.xml).
    /// </summary>
    private static GameObject ImageBrowser()
    {
        Resources.Register("UIParams", new TextAsset(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "UIParams.xml"))));
        GameObject browser = Ui(null, "ImageBrowser", typeof(Canvas), typeof(LoadPanelData), typeof(MainPageExchangeDetail), typeof(EventController));
        GameObject main = Ui(browser, "MainPagePanel");
        Size(main, 1600, 900);

        GameObject poster = Ui(main, "Poster", typeof(Image), typeof(SingleImageController), typeof(UIFrame));
        Size(poster, 400, 225);
        UIFrame frame = poster.GetComponent<UIFrame>();
        frame.frameWidth = 400;
        frame.frameHeight = 225;
        frame.frameThickness = 4;
        frame.frameColor = Color.white;
        frame.leftLine = Ui(poster, "LeftLine", typeof(LineRenderer)).GetComponent<LineRenderer>();
        frame.topLine = Ui(poster, "TopLine", typeof(LineRenderer)).GetComponent<LineRenderer>();
        frame.rightLine = Ui(poster, "RightLine", typeof(LineRenderer)).GetComponent<LineRenderer>();
        frame.bottomLine = Ui(poster, "BottomLine", typeof(LineRenderer)).GetComponent<LineRenderer>();

        GameObject title = Ui(main, "Title", typeof(Image), typeof(TitleListener));
        title.tag = Tags.Title;
        TitleListener titleListener = title.GetComponent<TitleListener>();
        titleListener.image = Ui(title, "Highlight", typeof(Image));
        titleListener.image.SetActive(false);
        titleListener.text = Ui(title, "Text", typeof(Text));
        titleListener.text.GetComponent<Text>().text = "Gallery";

        // Its hover clip shows the select frame at its end; the way back hides it at once.
        GameObject card = Ui(main, "VideoCard", typeof(Image), typeof(Animator), typeof(VideoItemHoverCtrl), typeof(VideoItemAnim));
        Animator animator = card.GetComponent<Animator>();
        animator.AddTriggerEvent("HoverIn", 0.2f, "ShowSelectFrame");
        animator.AddTriggerEvent("HoverIn", 0.2f, "OnHoverInEnd");
        animator.AddTriggerEvent("HoverOut", 0f, "OnHoverOutStart");
        animator.AddTriggerEvent("HoverOut", 0f, "HideSelectFrame");
        VideoItemHoverCtrl hover = card.GetComponent<VideoItemHoverCtrl>();
        hover.selectFrame = Ui(card, "SelectFrame", typeof(Image));
        hover.selectFrame.SetActive(false);
        VideoItemAnim cardAnim = card.GetComponent<VideoItemAnim>();
        cardAnim.mAnimatorCtrl = hover;
        cardAnim.mPreview = card.GetComponent<Image>();
        cardAnim.mTitle = Ui(card, "Title", typeof(Text)).GetComponent<Text>();

        // A page shows when its tab is selected: nine tiles, one a URL of PagesManager's list, and the pages of images.
        GameObject tabs = Ui(main, "Tabs", typeof(TabLayout), typeof(ClassificationPageTabResp));
        Size(tabs, 400, 60);
        tabs.GetComponent<TabLayout>().itemWidth = 150;
        TitleTab(tabs, "WallTab");
        TitleTab(tabs, "PagesTab");
        GameObject wall = Ui(main, "Wall", typeof(MultipleImagesController));
        for (int i = 0; i < 9; i++)
        {
            Ui(wall, "Tile" + i, typeof(Image));
        }
        GameObject pages = Ui(main, "Pages", typeof(UIData), typeof(UIResourceManager));
        Ui(pages, "PrePage", typeof(UILayout));
        Ui(pages, "CurPage", typeof(UILayout));
        ClassificationPageTabResp tabResponder = tabs.GetComponent<ClassificationPageTabResp>();
        tabResponder.tabLayout = tabs.GetComponent<TabLayout>();
        tabResponder.pages = new[] { wall, pages };
        wall.SetActive(false);
        pages.SetActive(false);

        GameObject detail = Ui(browser, "DetailPanel");
        Size(detail, 1600, 900);
        GameObject titles = Ui(detail, "Titles", typeof(TabTitleLayout));
        Size(titles, 600, 60);
        titles.GetComponent<TabTitleLayout>().itemWidth = 150;
        TitleTab(titles, "Intro");
        TitleTab(titles, "Related");
        // A click on the content closes the detail.
        Ui(detail, "ContentPanel", typeof(Image));
        detail.SetActive(false);

        MainPageExchangeDetail exchange = browser.GetComponent<MainPageExchangeDetail>();
        exchange.MainPagePanel = main;
        exchange.DetailPanel = detail;
        return browser;
    }

    private static void TitleTab(GameObject layout, string name)
    {
        TabClassiTitleItem item = Ui(layout, name, typeof(TabClassiTitleItem)).GetComponent<TabClassiTitleItem>();
        item.normalColor = Color.white;
        item.highlightColor = new Color(208, 255, 0, 255) / 255;
        Ui(item.gameObject, "Text", typeof(Text)).GetComponent<Text>().text = name;
    }
}
