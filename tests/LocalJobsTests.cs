// The local videos from the host's scene: the default folder's page, the file browser and the thumbnails,
// on temp folders of copies of one short video made with ffmpeg.
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// An xUnit class fixture, made once for all LocalJobsTests. It renders one clip into a temp root,
/// Folder hands out folders of copies, and Dispose deletes the whole root, thumbnails included.
/// </summary>
public class LocalVideoFolders : IDisposable
{
    /// <summary>
    /// Field initializers run before the constructor body, so Root exists when the clip path is
    /// built.
    /// </summary>
    public readonly string Root = Directory.CreateTempSubdirectory("localjobs").FullName;
    private readonly string clip;

    public LocalVideoFolders()
    {
        clip = Path.Combine(Root, "clip.mp4");
        // WaitForExit makes sure the clip is complete before any Folder call copies it.
        Process.Start("ffmpeg", new[] { "-v", "error", "-f", "lavfi", "-i", "testsrc=duration=1:size=160x120:rate=10", clip }).WaitForExit();
    }

    /// <summary>A new folder under Root holding copies of the video by those names.</summary>
    public string Folder(string name, params string[] videos)
    {
        // Because the fixture is shared, each test uses its own folder names. A repeated name
        // would reuse the folder, and File.Copy without overwrite throws on a repeated video name.
        string dir = Directory.CreateDirectory(Path.Combine(Root, name)).FullName;
        foreach (string video in videos)
        {
            File.Copy(clip, Path.Combine(dir, video));
        }
        return dir;
    }

    public void Dispose()
    {
        Directory.Delete(Root, true);
    }
}

[Collection("Engine")]
public class LocalJobsTests : IClassFixture<LocalVideoFolders>
{
    /// <summary>
    /// "(Clone)" is the suffix Unity gives an instantiated prefab.
    /// </summary>
    private const string Local = "Menu/UICenter/MainPage/Pages/LocalPanel";
    private const string Browser = "Menu/UICenter/LocalFilePanel(Clone)";
    private readonly LocalVideoFolders folders;

    public LocalJobsTests(LocalVideoFolders folders)
    {
        this.folders = folders;
    }

    /// <summary>A fresh scene with the local page showing the videos of videoDir.</summary>
    private void OpenLocalPage(string videoDir)
    {
        // The statics are set on a fresh scene before SetSelect opens page "3", so the local page
        // reads the new folders. All thumbnails go to one "thumbs" folder under Root.
        Host.BuildScene();
        LocalVideoConstant.LOCAL_VIDEO_DIR = videoDir;
        LocalVideoConstant.LOCAL_VIDEO_THUMBNAIL_DIR = Path.Combine(folders.Root, "thumbs");
        Host.Call("Menu/UICenter/MainPage/Pages", "SetSelect", "3");
        EngineLoop.RunFor(0.2f);
    }

    private static void OpenBrowser()
    {
        Host.Call(Local, "OnOpenLocalVideoImageClick");
        // The browser opens through JumpUtil, so its animation has to end before its children can
        // be used.
        Assert.True(EngineLoop.RunUntil(() => JumpUtil.Instance.mIsAnimationFinished, 5));
    }

    private static string Tile(string name)
    {
        GameObject content = Host.Obj(Browser + "/ScrollView/Content");
        // "#n" picks a child by index. The tile is the first child whose first text equals the
        // name, and First throws when there is none.
        int i = Enumerable.Range(0, content.transform.childCount).First(n => Host.Texts(Browser + "/ScrollView/Content/#" + n)[0] == name);
        return Browser + "/ScrollView/Content/#" + i;
    }

    private static MediaPlayerCtrl Player()
    {
        return Host.Get<MediaPlayerCtrl>("MediaPlay/Sphere");
    }

    [Fact]
    public void TheDefaultFolderShowsTwelveTilesAPageWithThumbnailsAndATileClickPlays()
    {
        // Thirteen names v01 to v13, one more than a page holds.
        string[] names = Enumerable.Range(1, 13).Select(i => "v" + i.ToString("00")).ToArray();
        string dir = folders.Folder("default", names.Select(n => n + ".mp4").ToArray());
        OpenLocalPage(dir);

        // Twelve tiles fill Page1, and the thirteenth alone goes to Page2.
        Assert.Equal(names.Take(12), Host.Texts(Local + "/Page1"));
        Assert.Equal(1, Host.Obj(Local + "/Page2").transform.childCount);
        // Each tile's first child gets a sprite once its thumbnail is loaded.
        Assert.True(EngineLoop.RunUntil(() => Host.Obj(Local + "/Page1").transform.Cast<Transform>().All(t => t.GetChild(0).GetComponent<Image>().sprite != null), 20));
        // Thumbnails are made for all 13 videos, including the one on Page2.
        Assert.True(EngineLoop.RunUntil(() => Directory.GetFiles(Path.Combine(folders.Root, "thumbs"), "v*.jpg").Length == 13, 20));

        Host.Call(Local + "/Page1/#0", "OnVideoImageClick");
        // The tile plays its video by full path.
        Assert.Equal(Path.Combine(dir, "v01.mp4"), Player().m_strFileName);
        Assert.True(EngineLoop.RunUntil(() => Player().GetCurrentState() == MediaPlayerCtrl.MEDIAPLAYER_STATE.PLAYING, 5));

        // A folder with no videos shows only the no-videos text, which reads "default path … has
        // no videos".
        OpenLocalPage(folders.Folder("empty"));
        Assert.Equal(new[] { Constants.DEFAULT_DIR_No_Video }, Host.Texts(Local));
        Assert.Matches("^默认路径 .+ 暂无视频$", Constants.DEFAULT_DIR_No_Video);
    }

    [Fact]
    public void TheBrowserOpensOnTheDrivesOrTheLastFolderMovesScrollsPlaysAndRemembers()
    {
        // "top" holds one clip and a "many" folder of 11 empty subfolders, enough to scroll.
        string top = folders.Folder("top", "clip.mp4");
        string many = folders.Folder("top/many");
        for (int i = 0; i < 11; i++)
        {
            Directory.CreateDirectory(Path.Combine(many, "d" + i));
        }
        // The local page is opened on an empty folder so that only the browser lists files.
        OpenLocalPage(folders.Folder("none"));

        OpenBrowser();
        // With no remembered folder the browser opens on "我的电脑" ("My Computer"), showing one
        // "本地磁盘:" ("Local disk:") item per drive.
        Assert.Equal("我的电脑", Host.Texts(Browser + "/CurrentDirPath")[0]);
        Assert.Equal(LocalVideoScanner.GetAllDrivers().Count, Host.Texts(Browser + "/ScrollView/Content").Count(t => t.StartsWith("本地磁盘:")));
        Host.Call(Browser, "Back");
        Assert.True(EngineLoop.RunUntil(() => JumpUtil.Instance.mIsAnimationFinished, 5));

        // A remembered folder is where the browser opens next.
        UserRuntimeData.LAST_FILE_DIR = top;
        OpenBrowser();
        Assert.Equal(top, Host.Texts(Browser + "/CurrentDirPath")[0]);
        Host.Call(Tile("many"), "OnLocalFileItemClick");
        Assert.Equal(many, Host.Texts(Browser + "/CurrentDirPath")[0]);
        // "many" has 11 folders and no files.
        Assert.Equal(11, Host.Obj(Browser + "/ScrollView/Content").transform.childCount);

        // Two rows (460 units) a step, down then up, with the keys and with the touchpad.
        RectTransform content = Host.Get<RectTransform>(Browser + "/ScrollView/Content");
        VRTK.VRTK_ControllerEvents pad = Host.Get<VRTK.VRTK_ControllerEvents>("[CameraRig]/Controller (right)");
        Action[] steps = { () => Input.PressKey(KeyCode.DownArrow), () => Input.PressKey(KeyCode.UpArrow),
            () => pad.PressTouchpad(new Vector2(0, -1)), () => pad.PressTouchpad(new Vector2(0, 1)) };
        for (int i = 0; i < steps.Length; i++)
        {
            steps[i]();
            // Even steps scroll down to 460 and odd steps back to 0, so every step starts from a
            // known position.
            float y = i % 2 == 0 ? 460 : 0;
            Assert.True(EngineLoop.RunUntil(() => content.anchoredPosition3D.y == y, 5));
            // The frame that ends the scroll.
            EngineLoop.RunFrame();
        }

        // Goes up one level, from "many" to "top".
        Host.Call(Browser, "OnBackToParentDirClick");
        Assert.Equal(top, Host.Texts(Browser + "/CurrentDirPath")[0]);
        // Cleared so the later reopen shows the folder is remembered from the played file, not
        // from this setting.
        UserRuntimeData.LAST_FILE_DIR = string.Empty;
        Host.Call(Tile("clip.mp4"), "OnLocalFileItemClick");
        Assert.Equal(Path.Combine(top, "clip.mp4"), Player().m_strFileName);
        Assert.True(EngineLoop.RunUntil(() => JumpUtil.Instance.mIsAnimationFinished && Player().GetCurrentState() == MediaPlayerCtrl.MEDIAPLAYER_STATE.PLAYING, 5));

        // Back from the player, the browser opens on the played file's folder.
        Host.Call("MediaPlayerRoot/MediaPlayerControlPanel", "OnBackClick");
        OpenBrowser();
        Assert.Equal(top, Host.Texts(Browser + "/CurrentDirPath")[0]);
    }

    [Fact]
    public void ABrowsedVideoWithoutAThumbnailGetsAJpegThatItsTileShows()
    {
        string dir = folders.Folder("nothumb", "fresh.mp4");
        // The local page is opened on an empty folder, so only the browser asks for this video's
        // thumbnail.
        OpenLocalPage(folders.Folder("none14"));
        UserRuntimeData.LAST_FILE_DIR = dir;
        OpenBrowser();

        Image icon = Host.Get<Image>(Tile("fresh.mp4") + "/Icon");
        // Until the thumbnail exists, the tile shows the "FileIcon" placeholder.
        Assert.Equal("FileIcon", icon.sprite.name);
        // The sprite made from the new jpg has an empty name, which is how its arrival is
        // detected.
        Assert.True(EngineLoop.RunUntil(() => icon.sprite.name == string.Empty, 20));
        string jpeg = Path.Combine(dir, "VideoThumbnail", "fresh.jpg");
        Assert.Equal(jpeg, LocalVideoThumbnailGenerater.Instance.GetLocalVideoThumbnailFile(Path.Combine(dir, "fresh.mp4"), false));
        // 0xFF 0xD8 is the JPEG start-of-image marker.
        Assert.Equal(new byte[] { 0xFF, 0xD8 }, File.ReadAllBytes(jpeg).Take(2));
    }
}
