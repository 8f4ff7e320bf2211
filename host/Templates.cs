// The Resources templates UIResourceLoader loads (the prefabs), with the named children and components each script
// looks up. Paged items keep the title at child 2 (AbstractPageView and PanelChildTitleActive show or hide it) and
// topic tiles hold a fifth child (AbstractPageView toggles child 4 of "SpecialTopicVideoImage").
using UnityEngine;
using UnityEngine.UI;

public static partial class Host
{
    /// <summary>
    /// Each path is paired with a template built fresh by its builder here, and the three
    /// local-file item paths share one builder that differs only in the root name and the starting
    /// icon.
    /// </summary>
    private static void RegisterTemplates()
    {
        Template("UI/StandardVideoImage", VideoItemTemplate());
        Template("UI/StandardLocalVideoImage", LocalVideoItemTemplate());
        Template("UI/SpecialTopicVideoImage", TopicItemTemplate());
        Template("UI/ClassicalTitle", ClassicalTitleTemplate());
        Template("UI/TopicHeader", TopicHeaderTemplate());
        // Inactive: CreateClassificationPanel gives each copy its category before it shows it.
        Template("UI/ClassificationchildPanel", PagedView(null, "ClassificationchildPanel", typeof(ClassificationView), 3, 4), false);
        // The empty item is a root with a Text and a UIRelative and no children.
        Template("UI/Empty", Ui(null, "Empty", typeof(Text), typeof(UIRelative)));
        Template("UIPanel/VideoDetail", VideoDetailTemplate());
        Template("UIPanel/TopicDetail", TopicDetailTemplate());
        Template("UIPanel/LocalFilePanel", LocalFilePanelTemplate());
        Template("UI/LocalFileTypeFileItem", LocalFileItemTemplate("LocalFileTypeFileItem", "FileIcon"));
        Template("UI/LocalFileTypeDirItem", LocalFileItemTemplate("LocalFileTypeDirItem", "DirIcon"));
        Template("UI/LocalFileTypeDiskItem", LocalFileItemTemplate("LocalFileTypeDiskItem", "DiskIcon"));
    }

    /// <summary>Registered out of the scene, then set to the active state its copies start in.</summary>
    private static void Template(string path, GameObject template, bool active = true)
    {
        Resources.Register(path, template);
        // Only the classification panel passes false here, so every other template and its copies
        // start active.
        template.SetActive(active);
    }

    /// <summary>
    /// The order of the Ui calls sets the child order: VideoImage, SelectFrame, Title, PlayButton,
    /// Sniff, which puts Title at index 2.
    /// </summary>
    private static GameObject VideoItemTemplate()
    {
        GameObject o = Ui(null, "StandardVideoImage", typeof(GridItem), typeof(VideoItem));
        VideoItem item = o.GetComponent<VideoItem>();
        item.videoImageObj = Ui(o, "VideoImage", typeof(Image));
        item.selectFrameObj = Ui(o, "SelectFrame", typeof(Image), typeof(CanvasGroup));
        item.mTitle = Ui(o, "Title", typeof(Text)).GetComponent<Text>();
        item.playButtonObj = Ui(o, "PlayButton", typeof(Image), typeof(CanvasGroup));
        item.sniffObject = Ui(o, "Sniff", typeof(Image));
        // Sniff is hidden on the template, so every copy starts without it until its item shows
        // it.
        item.sniffObject.SetActive(false);
        return o;
    }

    private static GameObject LocalVideoItemTemplate()
    {
        // The children are VideoImage, SelectFrame, Title and FileNotExist, with Title again at
        // index 2. Unlike the online item, this one has no play button or sniff child.
        GameObject o = Ui(null, "StandardLocalVideoImage", typeof(GridItem), typeof(LocalVideoItem));
        LocalVideoItem item = o.GetComponent<LocalVideoItem>();
        item.videoImageObj = Ui(o, "VideoImage", typeof(Image));
        item.selectFrameObj = Ui(o, "SelectFrame", typeof(Image), typeof(CanvasGroup));
        item.mTitle = Ui(o, "Title", typeof(Text)).GetComponent<Text>();
        item.mFileExistObj = Ui(o, "FileNotExist", typeof(Text));
        // FileNotExist starts hidden in every copy.
        item.mFileExistObj.SetActive(false);
        return o;
    }

    private static GameObject TopicItemTemplate()
    {
        // The children are VideoImage, SelectFrame, Title, TitleBG and TopicMark, so child 4, the
        // one AbstractPageView toggles, is TopicMark.
        GameObject o = Ui(null, "SpecialTopicVideoImage", typeof(GridItem), typeof(TopicItem));
        TopicItem item = o.GetComponent<TopicItem>();
        item.videoImageObj = Ui(o, "VideoImage", typeof(Image));
        item.selectFrameObj = Ui(o, "SelectFrame", typeof(Image), typeof(CanvasGroup));
        item.title = Ui(o, "Title", typeof(Text)).GetComponent<Text>();
        // TitleBG and TopicMark are kept in no field. They are reached only by their place among
        // the children, so their order must not change.
        Ui(o, "TitleBG", typeof(Image));
        Ui(o, "TopicMark", typeof(Image));
        return o;
    }

    private static GameObject ClassicalTitleTemplate()
    {
        // The tab title colours are set twice, once on TabClassiTitleItem and once on
        // ClassificationTitleColorExchange, and both get the same normal and highlight values.
        GameObject o = Ui(null, "ClassicalTitle", typeof(TabClassiTitleItem), typeof(ClassificationTitleColorExchange));
        TabClassiTitleItem item = o.GetComponent<TabClassiTitleItem>();
        item.normalColor = Color.white;
        // Dividing a Color by a float divides each channel, so this is (208/255, 1, 0, 1), about
        // (0.816, 1, 0, 1).
        item.highlightColor = new Color(208, 255, 0, 255) / 255;
        ClassificationTitleColorExchange colors = o.GetComponent<ClassificationTitleColorExchange>();
        colors.Normal = Color.white;
        colors.HighLight = item.highlightColor;
        // The label child "Text" is not stored in a field.
        Ui(o, "Text", typeof(Text));
        return o;
    }

    private static GameObject TopicHeaderTemplate()
    {
        // Three cells wide: page 0 of a topic holds the header and nine videos.
        GameObject o = Ui(null, "TopicHeader", typeof(GridItem), typeof(TopicHeader));
        o.GetComponent<GridItem>().expandColumn = 3;
        TopicHeader header = o.GetComponent<TopicHeader>();
        // The header's four parts are set directly on TopicHeader, with no GridItem child lookups.
        header.mPreview = Ui(o, "Preview", typeof(Image)).GetComponent<Image>();
        header.mTitle = Ui(o, "Title", typeof(Text)).GetComponent<Text>();
        header.mVideoNum = Ui(o, "VideoNum", typeof(Text)).GetComponent<Text>();
        header.mIntroduce = Ui(o, "Introduce", typeof(Text)).GetComponent<Text>();
        return o;
    }

    /// <summary>Child 0 is what the panel hides while offline; the back button stays.</summary>
    private static GameObject VideoDetailTemplate()
    {
        GameObject o = Ui(null, "VideoDetail", typeof(CanvasGroup), typeof(VideoDetailPanel));
        VideoDetailPanel panel = o.GetComponent<VideoDetailPanel>();
        // Every detail field hangs under this one Content child, so hiding it hides them all at
        // once. BackButton is added later as a direct child of the root, outside Content.
        GameObject content = Ui(o, "Content");
        panel.mPreview = Ui(content, "Preview", typeof(Image)).GetComponent<Image>();
        panel.mTitle = Ui(content, "Title", typeof(Text)).GetComponent<Text>();
        panel.mIntroduce = Ui(content, "Introduce", typeof(Text)).GetComponent<Text>();
        panel.mDuration = Ui(content, "Duration", typeof(Text)).GetComponent<Text>();
        panel.mLikeCount = Ui(content, "LikeCount", typeof(Text)).GetComponent<Text>();
        panel.mPlayCount = Ui(content, "PlayCount", typeof(Text)).GetComponent<Text>();
        panel.mPlayButton = Ui(content, "PlayButton", typeof(Image));
        // BackButton is added after Content, so Content stays child 0.
        panel.mBackButton = Ui(o, "BackButton", typeof(Image));
        return o;
    }

    /// <summary>
    /// Child 0 is the paged content (TopicDetailView), inactive until the panel's Start shows it; child 2 of the
    /// content is the current page.
    /// </summary>
    private static GameObject TopicDetailTemplate()
    {
        GameObject o = Ui(null, "TopicDetail", typeof(CanvasGroup), typeof(TopicDetailPanel));
        TopicDetailPanel panel = o.GetComponent<TopicDetailPanel>();
        // The paged view is built under the panel root before BackButton, which makes it child 0.
        GameObject content = PagedView(o, "TopicDetailView", typeof(TopicDetailView), 3, 4);
        content.SetActive(false);
        // The panel keeps the TopicDetailView component itself, not the GameObject.
        panel.mContent = content.GetComponent<TopicDetailView>();
        panel.mBackButton = Ui(o, "BackButton", typeof(Image));
        return o;
    }

    /// <summary>The file browser: a grid of five columns (two rows a page) in a scrolled content.</summary>
    private static GameObject LocalFilePanelTemplate()
    {
        GameObject o = Ui(null, "LocalFilePanel", typeof(CanvasGroup), typeof(LocalFilePanel));
        LocalFilePanel panel = o.GetComponent<LocalFilePanel>();
        // The path label, parent-directory button, close button, page text and empty notice are
        // all direct children of the root.
        panel.mCurrentDirPathObj = Ui(o, "CurrentDirPath", typeof(Text));
        panel.mBackToParentDirObj = Ui(o, "BackToParentDir", typeof(Image));
        panel.mCloseObj = Ui(o, "Close", typeof(Image));
        panel.mPageText = Ui(o, "PageText", typeof(Text)).GetComponent<Text>();
        panel.mIsEmptyObj = Ui(o, "IsEmpty", typeof(Text));
        // The empty-folder notice starts hidden in every copy.
        panel.mIsEmptyObj.SetActive(false);
        // Content sits under ScrollView, two levels below the root, and carries the
        // GridLayoutGroup. The panel gets both its GameObject and its RectTransform.
        GameObject content = Ui(Ui(o, "ScrollView"), "Content", typeof(GridLayoutGroup));
        content.GetComponent<GridLayoutGroup>().constraintCount = 5;
        panel.mContentObj = content;
        panel.mContentRect = content.GetComponent<RectTransform>();
        // The handle sits under ScrollBar, and only its Image is kept.
        panel.mScrollBarHandleImage = Ui(Ui(o, "ScrollBar"), "Handle", typeof(Image)).GetComponent<Image>();
        return o;
    }

    /// <summary>
    /// The file, directory and disk items differ only in the root name and the sprite they start
    /// with. All four sprite fields, DirBGIcon included, are filled on every variant, whichever
    /// icon it shows first.
    /// </summary>
    private static GameObject LocalFileItemTemplate(string name, string icon)
    {
        GameObject o = Ui(null, name, typeof(LocalFileItem));
        LocalFileItem item = o.GetComponent<LocalFileItem>();
        item.mDiskIconSprite = NewSprite("DiskIcon");
        item.mDirIconSprite = NewSprite("DirIcon");
        item.mDirBGIconSprite = NewSprite("DirBGIcon");
        item.mFileIconSprite = NewSprite("FileIcon");
        item.mLocalFileImage = Ui(o, "Icon", typeof(Image)).GetComponent<Image>();
        // For example, "DiskIcon" picks the disk sprite and "DirIcon" the directory sprite, while
        // any other string, "FileIcon" included, falls through to the file sprite. DirBGIcon is
        // never the starting sprite.
        item.mLocalFileImage.sprite = icon == "DiskIcon" ? item.mDiskIconSprite : icon == "DirIcon" ? item.mDirIconSprite : item.mFileIconSprite;
        item.mLocalFileNameObj = Ui(o, "Name", typeof(Text));
        // The FileNotExist child is made on all three variants, disks and directories included,
        // and it starts hidden.
        item.mFileExistObj = Ui(o, "FileNotExist", typeof(Text));
        item.mFileExistObj.SetActive(false);
        return o;
    }
}
