// Online playback and the player panel, from the host's scene against the server stand-in: a play click,
// then what the panel's controls do to the player (the MediaPlayerCtrl stand-in) and what the panel shows.
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[Collection("Engine")]
public class PlaybackTests
{
    private const string Recommend = "Menu/UICenter/MainPage/Pages/RecommendPanel";
    private const string Panel = "MediaPlayerRoot/MediaPlayerControlPanel";
    private const string Media = "http://media.videohub.example/";
    private MediaPlayerCtrl player;

    [Fact]
    public void APlayClickOnATileOrTheDetailPlaysTheVideoInTheSavedQuality()
    {
        Browse(60000);
        Host.Call(Tile("珊瑚礁潜水"), "OnPlayButtonClick");
        // 1003 offers qualities 2-5: the saved 高清 (2) is played.
        Playing(Media + "1003/hd.mp4");
        Assert.True(Host.Obj("MediaPlay/Sphere").activeSelf);
        Assert.False(Host.Obj("Environment/background/pSphere1").activeSelf);
        Assert.False(Host.Obj("Menu/UICenter").activeSelf);
        Assert.Equal("高清", Host.Get<Text>(Panel + "/CurrentQualityButton/CurrentQuality/Text").text);

        Browse(60000);
        Host.Call(Tile("冰岛极光"), "OnDetailButtonClick");
        Assert.True(EngineLoop.RunUntil(() => Host.Texts("Menu/UICenter/VideoDetail(Clone)").Contains("冰岛极光"), 10));
        EngineLoop.RunFor(0.2f);
        Host.Call("Menu/UICenter/VideoDetail(Clone)", "OnPlayButtonClick");
        Playing(Media + "1001/hd.mp4");
    }

    [Fact]
    public void ThePanelPausesSeeksSetsTheVolumeSwitchesQualityAndGoesBack()
    {
        Browse(60000);
        Host.Call(Tile("珊瑚礁潜水"), "OnPlayButtonClick");
        Playing(Media + "1003/hd.mp4");
        ShowPanel();
        Assert.Equal(new[] { "00:01:00", "高清" }, Host.Texts(Panel).GetRange(1, 2));

        Host.Call(Panel, "OnPlayClick");
        int paused = player.GetSeekPosition();
        EngineLoop.RunFor(0.3f);
        Assert.Equal(paused, player.GetSeekPosition());
        Assert.Equal("Play", Host.Get<Image>(Panel + "/PlayButton/Play").sprite.name);
        Host.Call(Panel, "OnPlayClick");
        Assert.Equal(MediaPlayerCtrl.MEDIAPLAYER_STATE.PLAYING, player.GetCurrentState());

        // A drag to three quarters of the bar seeks there.
        Drag("VideoSlider", "0.75");
        Assert.InRange(player.GetSeekPosition(), 45000, 46000);
        Assert.Equal("00:00:45", Host.Texts(Panel)[0]);

        Host.Call(Panel, "OnVolumeButtonClick");
        Drag("VolumeSlider", "0");
        Assert.Equal(0f, player.GetVolume());
        Assert.Equal("Mute", Host.Get<Image>(Panel + "/VolumeButton/Volume").sprite.name);

        // 蓝光 is reloaded where 高清 was, and saved as the user's quality.
        Host.Call(Panel, "OnCurrentQualityClick");
        Assert.Equal(new[] { "高清", "超清", "蓝光", "4K" }, Host.Texts(Panel).GetRange(4, 4));
        int switchedAt = player.GetSeekPosition();
        Host.Call(Panel, "OnQualityTempletClick", QualityButton("蓝光"));
        Playing(Media + "1003/bd.mp4");
        Assert.True(player.GetSeekPosition() >= switchedAt);
        Assert.Equal("蓝光", UserRuntimeData.VIDEO_QUALITY);

        Host.Call(Panel, "OnBackClick");
        Assert.False(Host.Obj("MediaPlay/Sphere").activeSelf);
        Assert.True(Host.Obj("Environment/background/pSphere1").activeSelf);
        Assert.True(Host.Obj("Menu/UICenter").activeSelf);
        Assert.False(Host.Obj(Panel).activeSelf);
    }

    [Fact]
    public void TheEndPanelGoesBackWithoutLeavingTheSwitchPositionAndReplaysFromTheStart()
    {
        Browse(60000);
        Host.Call(Tile("珊瑚礁潜水"), "OnPlayButtonClick");
        Playing(Media + "1003/hd.mp4");
        ShowPanel();
        Drag("VideoSlider", "0.625");
        int switchedAt = player.GetSeekPosition();
        Host.Call(Panel, "OnCurrentQualityClick");
        Host.Call(Panel, "OnQualityTempletClick", QualityButton("超清"));
        Playing(Media + "1003/fullhd.mp4");
        Assert.True(player.GetSeekPosition() >= switchedAt);

        Drag("VideoSlider", "0.95");
        Assert.True(EngineLoop.RunUntil(() => Host.Obj("MediaPlay/MediaPlayOverPanel").activeSelf, 10));
        Assert.False(Host.Obj(Panel).activeSelf);
        Host.Call("MediaPlay/MediaPlayOverPanel", "OnBackClick");
        Assert.True(Host.Obj("Menu/UICenter").activeSelf);
        Host.Call(Tile("冰岛极光"), "OnPlayButtonClick");
        Playing(Media + "1001/fullhd.mp4");
        Assert.True(player.GetSeekPosition() < switchedAt);

        ShowPanel();
        Drag("VideoSlider", "0.95");
        Assert.True(EngineLoop.RunUntil(() => Host.Obj("MediaPlay/MediaPlayOverPanel").activeSelf, 10));
        Host.Call("MediaPlay/MediaPlayOverPanel", "OnRePlayClick");
        Playing(Media + "1001/fullhd.mp4");
        Assert.True(player.GetSeekPosition() < switchedAt);
    }

    [Fact]
    public void AUrlThePlayerCannotOpenIsRetriedTenTimes()
    {
        Browse(60000);
        Unity2AndroidProxy.Instance.playVRVideoByURL(Media + "missing.mp4");
        Assert.True(EngineLoop.RunUntil(() => Toast() == "正在尝试第10次重新请求视频...", 45));
        Assert.True(EngineLoop.RunUntil(() => Toast() == PlayVideoExceptionConstant.COULD_NOT_OPEN_FILE, 5));
        EngineLoop.RunFor(4);
        Assert.Equal(PlayVideoExceptionConstant.COULD_NOT_OPEN_FILE, Toast());
        Assert.Equal(MediaPlayerCtrl.MEDIAPLAYER_STATE.ERROR, player.GetCurrentState());
    }

    [Fact]
    public void ANetworkDropPausesAndItsReturnResumesWhereItWas()
    {
        Browse(60000);
        Host.Call(Tile("珊瑚礁潜水"), "OnPlayButtonClick");
        Playing(Media + "1003/hd.mp4");
        EngineLoop.RunFor(2);
        try
        {
            ServerFixture.Server.Stop();
            Assert.True(EngineLoop.RunUntil(() => player.GetCurrentState() != MediaPlayerCtrl.MEDIAPLAYER_STATE.PLAYING, 5));
            Assert.Equal(Constants.No_Network, Toast());
        }
        finally
        {
            ServerFixture.Server.Start();
        }
        Playing(Media + "1003/hd.mp4");
        Assert.InRange(player.GetSeekPosition(), 2000, 5000);
        Assert.Equal(string.Empty, Toast());
    }

    /// <summary>A fresh scene, the user's saved quality 高清, videos of the given length, the recommendations shown.</summary>
    private void Browse(int durationMs)
    {
        Host.BuildScene();
        UserRuntimeData.VIDEO_QUALITY = "高清";
        player = Host.Get<MediaPlayerCtrl>("MediaPlay/Sphere");
        player.m_iDuration = durationMs;
        // A tile's play click does nothing until the network is known to be there.
        Assert.True(EngineLoop.RunUntil(() => Tile("珊瑚礁潜水") != null
            && Host.Get<NetWorkStatusChecker>("RunTime").mCurrentNetWorkStatus == NetWorkState.WIFI_NETWORK, 10));
        EngineLoop.RunFor(0.2f);
    }

    /// <summary>The path of the recommended video tile with that title, or null.</summary>
    private static string Tile(string title)
    {
        foreach (Transform page in Host.Obj(Recommend).transform)
        {
            for (int i = 0; i < page.childCount; i++)
            {
                VideoItem item = page.GetChild(i).GetComponent<VideoItem>();
                if (item != null && item.mTitle.text == title)
                {
                    return Recommend + "/" + page.name + "/#" + i;
                }
            }
        }
        return null;
    }

    /// <summary>Waits for the player to play that URL past its first frame (the panel then holds the video).</summary>
    private void Playing(string url)
    {
        Assert.True(EngineLoop.RunUntil(() => player.GetCurrentState() == MediaPlayerCtrl.MEDIAPLAYER_STATE.PLAYING
            && StateManager.Instance.App_State == StateManager.AppState.PlayingVideo, 20),
            player.GetCurrentState() + " " + StateManager.Instance.App_State + " " + player.m_strFileName + " toast: " + Toast());
        EngineLoop.RunFor(0.1f);
        Assert.Equal(url, player.m_strFileName);
    }

    /// <summary>The desktop controller's trigger (T) while a video plays: the panel shows.</summary>
    private static void ShowPanel()
    {
        Input.PressKey(KeyCode.T);
        EngineLoop.RunFor(0.1f);
    }

    /// <summary>The desktop pointer's drag on a seek bar (VideoSlider or VolumeSlider) to that fraction of it.</summary>
    private static void Drag(string bar, string fraction)
    {
        Host.Call(Panel + "/" + bar, "DragTo", fraction);
        EngineLoop.RunFor(0.2f);
    }

    /// <summary>The Text of the quality list's button with that label (the buttons follow the panel's 12 children).</summary>
    private static string QualityButton(string label)
    {
        int i = 12;
        while (!Host.Texts(Panel + "/#" + i).Contains(label))
        {
            i++;
        }
        return Panel + "/#" + i + "/Text";
    }

    private static string Toast()
    {
        return Host.Get<Text>("MediaPlay/ToastPanel/ToastText").text;
    }
}
