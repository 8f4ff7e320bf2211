// The app's tracing, the desktop controller and gaze, the image tiles and the scene helpers, from the
// host's scene.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text.Json;
using SyvoNex;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[Collection("Engine")]
public class AppJobsTests
{
    private const string Browser = "ImageBrowser";
    private const string Recommend = "Menu/UICenter/MainPage/Pages/RecommendPanel/Page2";

    /// <summary>Plays the first video of the recommend page; the control panel.</summary>
    private static MediaPlayerControlPanel PlayFirstVideo()
    {
        // Waits up to 10 s for both a VideoItem under the page and a WIFI status on the RunTime
        // checker; the assert fails if either never holds.
        Assert.True(EngineLoop.RunUntil(() => Host.Obj(Recommend).GetComponentInChildren<VideoItem>() != null
            && Host.Get<NetWorkStatusChecker>("RunTime").mCurrentNetWorkStatus == NetWorkState.WIFI_NETWORK, 10));
        // The tile starts (finds the network checker) in the frame after it appears.
        EngineLoop.RunFrame();
        // GetComponentInChildren returns the first VideoItem in hierarchy order, so "first video"
        // means first in that order.
        Host.Obj(Recommend).GetComponentInChildren<VideoItem>().OnPlayButtonClick();
        Assert.True(EngineLoop.RunUntil(() => StateManager.Instance.App_State == StateManager.AppState.PlayingVideo, 10));
        // The panel is returned whether it is shown or not; callers test activeSelf themselves.
        return Host.Get<MediaPlayerControlPanel>("MediaPlayerRoot/MediaPlayerControlPanel");
    }

    private static void Near(Vector3 expected, Vector3 actual)
    {
        // Compares the length of the difference, so all three components together must lie within
        // 0.001; on failure the message shows both vectors.
        Assert.True((expected - actual).magnitude < 0.001f, expected + " expected, was " + actual);
    }

    [Fact]
    public void ExposuresClicksAndPlaysGoIntoTheTraceCache()
    {
        // Set inside the lambda so the assertions after CachedDuring can read the video id the
        // panel received.
        MediaPlayerControlPanel panel = null;
        List<JsonElement> cached = TracingTests.CachedDuring(() =>
        {
            // The scene is built inside the capture, so events raised at start-up, such as
            // OneGameStats, are among those cached.
            Host.BuildScene();
            panel = PlayFirstVideo();
        });
        // The start-up and exposure events are checked only for presence; repeats would still
        // pass.
        Assert.Contains(cached, e => TracingTests.Name(e) == "OneGameStats");
        Assert.Contains(cached, e => TracingTests.Name(e) == "OnlineVideoExposure");
        Assert.Contains(cached, e => TracingTests.Name(e) == "TopicExposure");
        foreach (string click in new[] { "OnlineVideoButtonClick", "OnlineVideoQualityPlay" })
        {
            // Single fails if a click was cached zero times or more than once, and its
            // OnlineVideoID must match the id the panel holds.
            Assert.Equal(panel.mOnlineVideoID, cached.Single(e => TracingTests.Name(e) == click).GetProperty("properties").GetProperty("OnlineVideoID").GetInt32());
        }
    }

    [Fact]
    public void AHostRunSendsItsStartToTheServerAndCachesItsQuitForTheNextRun()
    {
        // A fresh working directory, so the host's local cache files can be found there after it
        // exits and then removed.
        string cwd = Directory.CreateTempSubdirectory("hostquit").FullName;
        // The server writes the messages it receives to messages.txt, which is read back once the
        // server has stopped.
        StandInServer server = new StandInServer(StandInServer.FreePort(), null, Path.Combine(cwd, "messages.txt"));
        server.Start();
        ProcessStartInfo start = new ProcessStartInfo(Path.Combine(AppContext.BaseDirectory, "Host"))
        {
            WorkingDirectory = cwd, RedirectStandardInput = true, RedirectStandardOutput = true
        };
        start.Environment["http_proxy"] = "http://127.0.0.1:" + server.Port;
        using (Process host = Process.Start(start))
        {
            // The host waits about 4 s before quitting, which the later $HoldTime check of at
            // least 3900 depends on.
            host.StandardInput.WriteLine("wait 4");
            host.StandardInput.WriteLine("quit");
            // Reading stdout to its end keeps the host from blocking on a full pipe; the read
            // returns when the host closes its output.
            host.StandardOutput.ReadToEnd();
            // A host that has not exited within 60 s fails the test.
            Assert.True(host.WaitForExit(60000));
        }
        server.Stop();
        List<JsonElement> sent = TracingTests.Events(TracingTests.Lines(server.MessageFile));
        // Collects the event lines from every file under the directory whose name ends in the
        // local cache suffix, at any depth.
        List<JsonElement> cached = TracingTests.Events(Directory.GetFiles(cwd, "*" + FenrelorEventConsts.LocalCacheSuffix, SearchOption.AllDirectories).SelectMany(TracingTests.Lines));
        // The directory is deleted before the assertions, so a failing assertion still leaves no
        // directory behind.
        Directory.Delete(cwd, true);

        // The start event must have reached the server, while GameQuit and GameTime are looked for
        // only in the local cache files.
        Assert.Contains(sent, e => TracingTests.Name(e) == "OneGameStats");
        // Exactly one GameQuit must be cached, and its $Count must be 1.
        Assert.Equal(1, cached.Single(e => TracingTests.Name(e) == "GameQuit").GetProperty("properties").GetProperty("$Count").GetInt32());
        // $HoldTime is stored as a JSON string, so it is parsed before it is compared.
        Assert.True(double.Parse(cached.Single(e => TracingTests.Name(e) == "GameTime").GetProperty("properties").GetProperty("$HoldTime").GetString()) >= 3900);
    }

    [Fact]
    public void TheMouseTurnsThePointerKeysAndButtonsActAndTheGazeReticleFills()
    {
        Host.BuildScene();
        Input.SetMousePosition(new Vector3(1160, 540, 0));
        EngineLoop.RunFrame();
        // One frame after the mouse leaves the centre, the controller's yaw must be 24°, compared
        // to 3 decimal places.
        Assert.Equal(24f, Host.Obj("2D_Controller").transform.eulerAngles.y, 3);

        // Gaze on a target 10 units ahead: the reticle sits at 70 % of that, grows and fills over 1.5 s.
        GazeFuse fuse = Host.Get<GazeFuse>("[CameraRig]/Camera (eye)/GazePointer");
        // GazeAt only records the target; the module's next Update calls OnGazeEnter, and later
        // frames call OnGazeStay with the growing stay time.
        Host.Get<GazeInputModule>("EventSystem").GazeAt(Host.Obj(Browser + "/MainPagePanel/Poster"), new Vector3(0, 0, 10));
        EngineLoop.RunFrame();
        // The time is taken after the frame in which the gaze entered, which is the moment the
        // fill counts from.
        float entered = Time.time;
        EngineLoop.RunFor(0.75f);
        // The fill is the time since the gaze entered over 1.5 s, however long the frames took.
        Assert.Equal(Math.Min(1f, (Time.time - entered) / 1.5f), fuse.progress.fillAmount, 2);
        // The test allows up to 3 s more for the fill to reach exactly 1.
        Assert.True(EngineLoop.RunUntil(() => fuse.progress.fillAmount == 1, 3));
        Near(new Vector3(0, 0, 7), fuse.transform.position);
        // Once the fill is complete, the centre is at full scale.
        Near(Vector3.one, fuse.center.transform.localScale);

        // G in the main menu turns the menu to where the camera looks.
        Host.Obj("[CameraRig]/Camera (eye)").transform.eulerAngles = new Vector3(0, 30, 0);
        Input.PressKey(KeyCode.G);
        EngineLoop.RunFor(0.1f);
        Assert.Equal(30f, Host.Obj("Menu").transform.eulerAngles.y, 3);

        // The Vive mode button enables VRTK's VR input and disables FENRELOR's; the 2D mode button
        // turns VRTK's off again and puts the camera rig at height 1.2.
        GUI.Press("Vive操作模式");
        EngineLoop.RunFrame();
        Assert.True(Host.Get<VRTK.VRTK_EventSystemVRInput>("EventSystem").enabled);
        Assert.False(Host.Get<FENRELOR.Fenrelor_EventSystemVRInput>("EventSystem").enabled);
        GUI.Press("2D操作模式");
        EngineLoop.RunFrame();
        Assert.False(Host.Get<VRTK.VRTK_EventSystemVRInput>("EventSystem").enabled);
        Near(new Vector3(0, 1.2f, 0), Host.Obj("[CameraRig]").transform.position);

        // T shows the control panel while a video plays, and hides it unless the pointer is on it.
        GameObject panel = PlayFirstVideo().gameObject;
        Input.PressKey(KeyCode.T);
        EngineLoop.RunFrame();
        Assert.True(panel.activeSelf);
        // The pointer hits the panel's PlayButton child; Fenrelor_SimplePointer walks up the
        // parents, so a child of the panel counts as pointing at the panel.
        Host.Get<FENRELOR.Fenrelor_SimplePointer>("2D_Controller").PointAt(panel.transform.Find("PlayButton").gameObject, Vector3.zero);
        Input.PressKey(KeyCode.T);
        EngineLoop.RunFor(0.1f);
        Assert.True(panel.activeSelf);
        // With the pointer on nothing, the next press of T hides the panel.
        Host.Get<FENRELOR.Fenrelor_SimplePointer>("2D_Controller").PointAt(null);
        Input.PressKey(KeyCode.T);
        EngineLoop.RunFor(0.1f);
        Assert.False(panel.activeSelf);
    }

    [Fact]
    public void TheImageTilesShowTheImagesTheyLoad()
    {
        Host.BuildScene();
        EngineLoop.RunFrame();
        // Host.Call invokes the named method on the object at that path; here the wall tab is
        // clicked.
        Host.Call(Browser + "/MainPagePanel/Tabs/WallTab", "OnClick");
        Image poster = Host.Get<Image>(Browser + "/MainPagePanel/Poster");
        Transform wall = Host.Obj(Browser + "/MainPagePanel/Wall").transform;
        // Waits up to 10 s for the poster and every wall tile to have a sprite; if the wall had no
        // tiles, All would be true and only the poster would count.
        Assert.True(EngineLoop.RunUntil(() => poster.sprite != null
            && wall.Cast<Transform>().All(tile => tile.GetComponent<Image>().sprite != null), 10));

        // Switching to the pages tab hides the wall and shows the pages.
        Host.Call(Browser + "/MainPagePanel/Tabs/PagesTab", "OnClick");
        Assert.False(wall.gameObject.activeSelf);
        Assert.True(Host.Obj(Browser + "/MainPagePanel/Pages").activeSelf);
    }

    [Fact]
    public void HelpersDoTheirPartInTheScene()
    {
        Host.BuildScene();
        // This value matches the z of 500 the main page moves back to below.
        Assert.Equal(500f, LoadPanelData.uiPanelList["BackDistance"]);
        EngineLoop.RunFrame();

        // The main page moves back and shrinks while the detail grows, and the way back.
        Transform main = Host.Obj(Browser + "/MainPagePanel").transform;
        GameObject detail = Host.Obj(Browser + "/DetailPanel");
        // Calls PlayOnClick with the detail panel's path as its argument, then runs 0.7 s of
        // frames for the move to finish.
        Host.Call(Browser, "PlayOnClick", Browser + "/DetailPanel");
        EngineLoop.RunFor(0.7f);
        // The x and y scale shrink to 0.2 while z stays 1.
        Near(new Vector3(0.2f, 0.2f, 1), main.localScale);
        Near(new Vector3(0, 0, 500), main.localPosition);
        Assert.Equal(1f, detail.transform.localScale.x, 3);
        // Passing the content panel's path runs the way back: the detail is hidden and the main
        // page returns to the origin at full scale.
        Host.Call(Browser, "PlayOnClick", Browser + "/DetailPanel/ContentPanel");
        EngineLoop.RunFor(0.7f);
        Assert.False(detail.activeSelf);
        Near(new Vector3(0, 0, 0), main.localPosition);
        Assert.Equal(1f, main.localScale.x, 3);

        Host.Call(Browser + "/MainPagePanel/VideoCard", "PointerEnter");
        // The select frame appears within 2 s of the pointer entering the card.
        Assert.True(EngineLoop.RunUntil(() => Host.Obj(Browser + "/MainPagePanel/VideoCard/SelectFrame").activeSelf, 2));
        Host.Call(Browser + "/MainPagePanel/Title", "titleEnter", Browser + "/MainPagePanel/Title");
        // The highlight is checked without running any frame, so titleEnter must show it at once.
        Assert.True(Host.Obj(Browser + "/MainPagePanel/Title/Highlight").activeSelf);

        Host.Obj("MediaPlay/Sphere").SetActive(true);
        EngineLoop.RunFrame();
        // Activating the sphere and running one frame rewrites its mesh UVs; only uv[1] is
        // compared.
        Assert.Equal(new Vector2(0.75f, 0.5f), Host.Get<MeshFilter>("MediaPlay/Sphere").mesh.uv[1]);
    }
}
