// The scene the scripts run in, as blank placeholders: the named objects the code finds, with the project's
// components on them and the fields the Inspector would set. No art, no logic of the project's own.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public static partial class Host
{
    /// <summary>
    /// The scene's roots, built inactive (no Awake yet) and returned in the order they are to wake: the services
    /// first, then what Unity2AndroidProxy finds on its first use, then the menu whose views use them at once.
    /// </summary>
    private static List<GameObject> BuildRoots()
    {
        List<GameObject> roots = new List<GameObject>();

        roots.Add(Ui(null, "ObjectPool", typeof(GameObjectPool)));
        roots.Add(Ui(null, "RunTime", typeof(NetWorkStatusChecker), typeof(DoOnMainThread), typeof(UIResourceLoader)));
        roots.Add(Ui(null, "TraceManager", typeof(TraceManager)));
        roots.Add(Ui(null, "PullDataManager", typeof(PullDataManagerBehaviour)));

        GameObject environment = Ui(null, "Environment");
        Ui(Ui(environment, "background"), "pSphere1", typeof(MeshRenderer));
        roots.Add(environment);

        GameObject mediaPlay = Ui(null, "MediaPlay");
        Ui(mediaPlay, "Sphere", typeof(MeshFilter), typeof(MeshRenderer), typeof(MediaPlayerCtrl)).SetActive(false);
        roots.Add(mediaPlay);

        GameObject mediaPlayerRoot = Ui(null, "MediaPlayerRoot");
        Ui(mediaPlayerRoot, "MediaPlayerControlPanel", typeof(Canvas), typeof(MediaPlayerControlPanel)).SetActive(false);
        roots.Add(mediaPlayerRoot);

        GameObject cameraRig = Ui(null, "[CameraRig]");
        Ui(cameraRig, "Camera (eye)", typeof(Camera)).tag = "MainCamera";
        Ui(cameraRig, "Controller (left)", typeof(VRTK.VRTK_ControllerEvents));
        Ui(cameraRig, "Controller (right)", typeof(VRTK.VRTK_ControllerEvents));
        roots.Add(cameraRig);

        BuildPlayerScene(roots);
        BuildControllerScene(roots);
        roots.Add(PagesSlider());
        roots.Add(Menu());
        return roots;
    }

    // What the later parts of the scene add (host/PlayerScene.cs, ControllerScene.cs).
    static partial void BuildPlayerScene(List<GameObject> roots);
    static partial void BuildControllerScene(List<GameObject> roots);

    /// <summary>
    /// The page-flip animation of every paged view (AbstractPageView finds "PagesSlider/PagesSwitch"): its clips end
    /// with the events that rotate the pages.
    /// </summary>
    private static GameObject PagesSlider()
    {
        GameObject slider = Ui(null, "PagesSlider");
        GameObject pagesSwitch = Ui(slider, "PagesSwitch", typeof(Animator), typeof(PagesMoveAnim));
        Animator animator = pagesSwitch.GetComponent<Animator>();
        animator.AddTriggerEvent("ToLeft", 0.3f, "PanelToLeftEnd");
        animator.AddTriggerEvent("ToRight", 0.3f, "PanelToRightEnd");
        // LateUpdate reads anchors 0 to 3 while a flip plays.
        Transform[] anchors = new Transform[4];
        for (int i = 0; i < anchors.Length; i++)
        {
            anchors[i] = Ui(pagesSwitch, "Anchor" + i).transform;
        }
        pagesSwitch.GetComponent<PagesMoveAnim>().pagesAnim = anchors;
        return slider;
    }

    /// <summary>
    /// Menu/UICenter/MainPage: the four main tabs, their pages (recommend, topics, categories, local) and the
    /// category title bar that shows with the categories page.
    /// </summary>
    private static GameObject Menu()
    {
        GameObject menu = Ui(null, "Menu", typeof(UIManager), typeof(JumpUtil));
        GameObject center = Ui(menu, "UICenter", typeof(ClickPanel));
        GameObject mainPage = Ui(center, "MainPage", typeof(CanvasGroup), typeof(MainPagePanel));

        GameObject mainTab = Ui(mainPage, "MainTab", typeof(MainTabLayout));
        Size(mainTab, 1600, 100);
        mainTab.GetComponent<MainTabLayout>().itemWidth = 300;
        string[] tabNames = { "Recommend", "Topic", "Classification", "Local" };
        foreach (string tabName in tabNames)
        {
            GameObject tab = Ui(mainTab, tabName + "Tab", typeof(MainTabItem));
            MainTabItem item = tab.GetComponent<MainTabItem>();
            item.SelectImage = NewSprite(tabName + "Select");
            item.UnSelectImage = NewSprite(tabName + "UnSelect");
            Ui(tab, "Icon", typeof(Image)).GetComponent<Image>().sprite = item.UnSelectImage;
            Ui(tab, "Hover", typeof(Image)).SetActive(false);
        }

        GameObject pages = Ui(mainPage, "Pages", typeof(PageTabResponder));
        GameObject recommend = PagedView(pages, "RecommendPanel", typeof(VideoRecommendView), 3, 4);
        GameObject topics = PagedView(pages, "TopicPanel", typeof(TopicCollectionView), 3, 3);
        // PageTabResponder shows the title bar for the page of this name.
        GameObject categories = Ui(pages, "ClassificationPanel", typeof(CreateClassificationPanel));
        GameObject local = PagedView(pages, "LocalPanel", typeof(LocalView), 3, 4);
        GameObject openLocal = Ui(local, "OpenLocalVideoImage", typeof(Image));
        local.GetComponent<LocalView>().mOpenLocalVideoImageObj = openLocal;

        GameObject titlePanel = Ui(mainPage, "TitlePanel");
        GameObject titles = Ui(titlePanel, "ClassificationTitle", typeof(ClassificationTabLayout), typeof(TitleClassificationView));
        Size(titles, 1600, 80);
        titles.GetComponent<ClassificationTabLayout>().itemWidth = 150;
        titles.GetComponent<ClassificationTabLayout>().dividerSize = 20;
        categories.GetComponent<CreateClassificationPanel>().tabLayout = titles.GetComponent<ClassificationTabLayout>();

        PageTabResponder responder = pages.GetComponent<PageTabResponder>();
        responder.tabLayout = mainTab.GetComponent<MainTabLayout>();
        responder.pages = new[] { recommend, topics, categories, local };
        responder.TitlePanel = titlePanel;
        // A page shows when its tab is selected.
        foreach (GameObject page in responder.pages)
        {
            page.SetActive(false);
        }
        titlePanel.SetActive(false);

        MainPagePanel mainPagePanel = mainPage.GetComponent<MainPagePanel>();
        mainPagePanel.mMainTabPage = responder;
        mainPagePanel.mSubTabPage = categories.GetComponent<CreateClassificationPanel>();

        Ui(center, "PageCount", typeof(PageCount));

        // Moves the panels JumpUtil opens and closes: its clips call the in/out events at their start and end.
        GameObject panelSwitch = Ui(center, "PanelSwitch", typeof(Animator), typeof(PanelSwitchCtrl));
        Animator animator = panelSwitch.GetComponent<Animator>();
        animator.AddTriggerEvent("TriggerIn", 0f, "OnPanelInStart");
        animator.AddTriggerEvent("TriggerIn", 0.5f, "OnPanelInEnd");
        animator.AddTriggerEvent("TriggerOut", 0f, "OnPanelOutStart");
        animator.AddTriggerEvent("TriggerOut", 0.5f, "OnPanelOutEnd");
        PanelSwitchCtrl panelSwitchCtrl = panelSwitch.GetComponent<PanelSwitchCtrl>();
        panelSwitchCtrl.nodeFront = Ui(panelSwitch, "NodeFront").transform;
        panelSwitchCtrl.nodeBack = Ui(panelSwitch, "NodeBack").transform;

        JumpUtil jumpUtil = menu.GetComponent<JumpUtil>();
        jumpUtil.mPanelSwitchCtrl = panelSwitchCtrl;
        jumpUtil.mMainPanel = mainPagePanel;
        return menu;
    }

    /// <summary>
    /// A paged view (AbstractPageView): three page panels, each a grid of rows x columns tiles with the CanvasGroup
    /// the flips fade.
    /// </summary>
    private static GameObject PagedView(GameObject parent, string name, Type view, int rows, int columns)
    {
        GameObject o = Ui(parent, name, view);
        for (int i = 0; i < 3; i++)
        {
            GameObject page = Ui(o, "Page" + i, typeof(CanvasGroup), typeof(GridPanel));
            Size(page, 1600, 900);
            GridPanel grid = page.GetComponent<GridPanel>();
            grid.rowCount = rows;
            grid.columnCount = columns;
        }
        return o;
    }

    /// <summary>
    /// A UI object with a RectTransform and the given components, under parent; a root (parent null) is made
    /// inactive, so nothing below it wakes until it is activated, as in a scene being loaded.
    /// </summary>
    private static GameObject Ui(GameObject parent, string name, params Type[] components)
    {
        GameObject o = new GameObject(name);
        if (parent == null)
        {
            o.SetActive(false);
        }
        else
        {
            o.transform.SetParent(parent.transform);
        }
        AddComponent<RectTransform>(o);
        foreach (Type type in components)
        {
            // One a type: RequireComponent may have added it already.
            if (o.GetComponent(type) == null)
            {
                o.AddComponent(type);
            }
        }
        return o;
    }

    private static T AddComponent<T>(GameObject o) where T : Component
    {
        return o.GetComponent<T>() != null ? o.GetComponent<T>() : o.AddComponent<T>();
    }

    private static void Size(GameObject o, float width, float height)
    {
        o.GetComponent<RectTransform>().sizeDelta = new Vector2(width, height);
    }

    private static Sprite NewSprite(string name)
    {
        Sprite sprite = Sprite.Create(new Texture2D(2, 2), new Rect(0, 0, 2, 2), new Vector2(0.5f, 0.5f));
        sprite.name = name;
        return sprite;
    }
}
