// The browsing jobs, run from the host's scene on the server stand-in's catalogue: what the
// pages show. A paged view's current page is its child 2.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text.Json;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[Collection("Engine")]
public class BrowsingJobsTests
{
    /// <summary>
    /// The path ends with "#", so appending an index picks a tab: MainTab + 1 gives
    /// ".../MainTab/#1".
    /// </summary>
    private const string MainTab = "Menu/UICenter/MainPage/MainTab/#";
    private const string Pages = "Menu/UICenter/MainPage/Pages/";
    private const string Recommend = Pages + "RecommendPanel";
    private const string Topics = Pages + "TopicPanel";
    private const string Categories = Pages + "ClassificationPanel";
    /// <summary>
    /// Named with "(Clone)", the detail panels exist only while open; once closed, Host.Obj returns
    /// null for them, as the Back checks expect.
    /// </summary>
    private const string TopicDetail = "Menu/UICenter/TopicDetail(Clone)";
    private const string VideoDetail = "Menu/UICenter/VideoDetail(Clone)";

    [Fact]
    public void TheStartSelectsTheRecommendTabOnTheNetwork()
    {
        Start(-1, Recommend);
        Assert.Equal(NetWorkState.WIFI_NETWORK, Host.Get<NetWorkStatusChecker>("RunTime").mCurrentNetWorkStatus);
        Assert.Equal("RecommendSelect", Host.Get<Image>(MainTab + "0/Icon").sprite.name);
        // With 12 titles a page, the recommendations fill three pages.
        Assert.Equal("1 / 3", PageCount());
    }

    [Fact]
    public void EachMainTabShowsItsPageAndOnlyCategoriesTheTitleBar()
    {
        Start(-1, Recommend);
        string[] pages = { Recommend, Topics, Categories, Pages + "LocalPanel" };
        foreach (int tab in new[] { 1, 2, 3, 0 })
        {
            Host.Call(MainTab + tab, "OnClick");
            // The expected sequence is true only at index tab. The order 1, 2, 3, 0 changes the
            // tab on every click and ends on recommend.
            Assert.Equal(pages.Select((p, i) => i == tab), pages.Select(p => Host.Obj(p).activeSelf));
            // The title bar is shown only on tab 2, the categories.
            Assert.Equal(tab == 2, Host.Obj("Menu/UICenter/MainPage/TitlePanel").activeSelf);
        }
    }

    [Fact]
    public void RecommendationsShowSelfBuiltVideosFirstThenTopics11Then12APage()
    {
        // Eleven titles on the first page: the self-built videos first, then the topics, as the
        // test name states.
        Assert.Equal(new[] { "冰岛极光", "高空跳伞", "交响音乐会", "太空漫游", "雪山日出", "冲浪时刻", "摇滚现场", "深海奇遇", "极地之旅", "极限挑战", "音乐现场" },
            Start(-1, Recommend));
        Assert.Equal(12, Host.Texts(Recommend + "/Page2").Count);
    }

    [Fact]
    public void PagesFlipWithThePageCount()
    {
        Start(-1, Recommend);
        Flip("OnNextClick", "2 / 3");
        Assert.Equal(12, Shown(Recommend).Count);
        // The three recommend pages hold 11, 12 and 1 titles in this catalogue.
        Flip("OnNextClick", "3 / 3");
        Assert.Equal(new[] { "沙漠星空" }, Shown(Recommend));
        // No page after the last.
        Host.Call("Menu/UICenter", "OnNextClick");
        EngineLoop.RunFor(1);
        Assert.Equal("3 / 3", PageCount());
        // Going back still works from the last page.
        Flip("OnPrevClick", "2 / 3");
    }

    [Fact]
    public void TopicsShowNineAPage()
    {
        Assert.Equal(new[] { "极地之旅", "山川湖海", "极限挑战", "速度与激情", "音乐现场", "舞台艺术", "奇幻动画", "未来世界", "夜色城市" }, Start(1, Topics));
        // Page2 is read by name at once, with no wait, for the topics beyond the first nine.
        Assert.Equal(new[] { "水下世界", "周末精选", "新片速递" }, Host.Texts(Topics + "/Page2"));
        // Twelve topics at nine a page make two pages.
        Assert.Equal("1 / 2", PageCount());
    }

    [Fact]
    public void ATopicShowsItsHeaderAndSelfBuiltVideosByObjectOrIdAndBackReturns()
    {
        Start(1, Topics);
        string[] shown = { "极地之旅", "2个视频", "极地之旅：编辑精选的全景视频合集，带你走进不同的世界。", "冰岛极光", "雪山日出" };
        // Opens the first topic on the current page. The detail shows its name, a count of two
        // videos, its description and then those two videos.
        Host.Call(Topics + "/#2/#0", "OnDetailButtonClick");
        Until(() => Host.Texts(TopicDetail + "/TopicDetailView/#2").SequenceEqual(shown));
        Host.Call(TopicDetail, "Back");
        // Back removes the cloned panel, and the topics page reappears at page 1 of 2.
        Until(() => Host.Obj(TopicDetail) == null && PageCount() == "1 / 2");

        // Opening with only the topic id 201 must give the same texts, so 201 is that topic's id
        // in this catalogue.
        Open(UIResourceType.TopicDetail, JumpUtil.KEY_TOPIC_ID, 201);
        Until(() => Host.Texts(TopicDetail + "/TopicDetailView/#2").SequenceEqual(shown));
    }

    [Fact]
    public void TheCategoryTabsComeFromTheServerAndPAndADigitPicksOne()
    {
        // The first category tab, "全部", shows 12 titles on its first page.
        Assert.Equal(12, Start(2, Categories + "/#0").Count);
        Assert.Equal(new[] { "全部", "风光", "运动", "演出", "动画" }, Host.Texts("Menu/UICenter/MainPage/TitlePanel"));
        // P followed by a digit selects a category: Alpha3 shows the view at "#2", the third tab
        // "运动", and hides the first. Alpha4 likewise gives "#3", "演出".
        Host.Execute("key P Alpha3");
        Assert.Equal(new[] { "高空跳伞", "冲浪时刻", "赛道飞驰", "滑雪速降", "攀岩绝壁", "翼装飞行", "山地骑行", "足球看台" }, Shown(Categories + "/#2"));
        Assert.False(Host.Obj(Categories + "/#0").activeSelf);
    }

    [Fact]
    public void ACategoryShowsItsSelfBuiltVideos12APage()
    {
        Start(2, Categories + "/#0");
        Assert.Equal("1 / 3", PageCount());
        Flip("OnNextClick", "2 / 3");
        Flip("OnNextClick", "3 / 3");
        // The first category runs to three pages, the last holding four titles.
        Assert.Equal(new[] { "魔法森林", "星际列车", "海边小镇", "古城夜游" }, Shown(Categories + "/#0"));
        Host.Execute("key P Alpha4");
        Assert.Equal(new[] { "交响音乐会", "摇滚现场", "芭蕾舞台", "街头舞蹈", "话剧首演" }, Shown(Categories + "/#3"));
    }

    [Fact]
    public void AVideoShowsItsDetailByObjectOrIdAndBackspaceReturns()
    {
        Start(-1, Recommend);
        // Clicks the first video's image on the current recommend page.
        Host.Call(Recommend + "/#2/#0", "OnVideoImageClick");
        // Back is taken once the panel is in.
        Until(() => Host.Texts(VideoDetail).FirstOrDefault() == "冰岛极光" && JumpUtil.Instance.mIsAnimationFinished);
        // The detail lists the title, the description, the length "01:30", and then two numbers.
        Assert.Equal(new[] { "冰岛极光", "在全景视频中身临其境地体验冰岛极光。转动视角，看清每一个角落。", "01:30", "40", "1200" }, Host.Texts(VideoDetail));
        // The page count label is empty while a video detail is open.
        Assert.Equal(string.Empty, PageCount());
        Host.Execute("key Backspace");
        Until(() => Host.Obj(VideoDetail) == null && PageCount() == "1 / 3");

        // Opening with only the video id 1023 shows the video "太空漫游".
        Open(UIResourceType.VideoDetail, JumpUtil.KEY_VIDOE_ID, 1023);
        Until(() => Host.Texts(VideoDetail).FirstOrDefault() == "太空漫游");

        // Return held for three frames plays once: one click traced.
        List<JsonElement> cached = TracingTests.CachedDuring(() =>
        {
            // The press plus three frames with the key held must give exactly one detail click;
            // Assert.Single below fails on zero or repeats.
            Input.PressKey(KeyCode.Return);
            Input.SetKey(KeyCode.Return, true);
            EngineLoop.RunFrame();
            EngineLoop.RunFrame();
            EngineLoop.RunFrame();
            Input.SetKey(KeyCode.Return, false);
        });
        Assert.Single(cached, e => TracingTests.Name(e) == "OnlineVideoDetailButtonClick");
    }

    [Fact]
    public void WithTheNetworkCutThePagesShowNoNetworkAndFillAgainWhenItIsBack()
    {
        Start(-1, Recommend);
        Host.Call(Recommend + "/#2/#0", "OnVideoImageClick");
        Until(() => Host.Texts(VideoDetail).FirstOrDefault() == "冰岛极光");
        // The finally block restarts the server even when a wait fails, so the later tests still
        // have a server.
        ServerFixture.Server.Stop();
        try
        {
            // With the server gone, the open detail's texts turn into just the no-network message.
            Until(() => Host.Texts(VideoDetail).SequenceEqual(new[] { Constants.No_Network }));
            Host.Execute("key Backspace");
            // Each page visited while the server is down shows only the no-network message.
            Until(() => Host.Texts(Recommend).SequenceEqual(new[] { Constants.No_Network }));
            Host.Call(MainTab + 1, "OnClick");
            Until(() => Host.Texts(Topics).SequenceEqual(new[] { Constants.No_Network }));
            Host.Call(MainTab + 2, "OnClick");
            Until(() => Host.Texts(Categories).SequenceEqual(new[] { Constants.No_Network }));
        }
        finally
        {
            ServerFixture.Server.Start();
        }
        // Once the server runs again, the first category fills back to 12 titles within Until's
        // wait.
        Assert.Equal(12, Shown(Categories + "/#0").Count);
    }

    /// <summary>A fresh scene on main tab `tab` (-1: the one it starts on), run until the view shows its titles.</summary>
    private static List<string> Start(int tab, string view)
    {
        Host.BuildScene();
        // -1 skips the click and keeps the tab the scene starts on.
        if (tab >= 0)
        {
            Host.Call(MainTab + tab, "OnClick");
        }
        return Shown(view);
    }

    /// <summary>The titles on the current page of a paged view, once it has any.</summary>
    private static List<string> Shown(string view)
    {
        // Waits for at least one title, so a page that is still loading returns a list rather than
        // failing at once.
        Until(() => Host.Texts(view + "/#2").Count > 0);
        return Host.Texts(view + "/#2");
    }

    private static void Flip(string button, string count)
    {
        Host.Call("Menu/UICenter", button);
        // Fails if the label does not reach the expected text within 10 s.
        Until(() => PageCount() == count);
    }

    private static string PageCount()
    {
        return Host.Get<Text>("Menu/UICenter/PageCount").text;
    }

    /// <summary>A panel opened with only an id (no script opens one so; JumpUtil's own opening).</summary>
    private static void Open(UIResourceType panel, string key, int id)
    {
        // Uses reflection to call the singleton's non-public Open with the panel type and the
        // JumpArgs that Put returns. If no such method exists, GetMethod returns null and Invoke
        // throws.
        typeof(JumpUtil).GetMethod("Open", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(JumpUtil.Instance, new object[] { panel, new JumpArgs().Put(key, id) });
    }

    private static void Until(Func<bool> done)
    {
        // Every wait in these tests gets 10 s of engine time, and running out fails the assert.
        Assert.True(EngineLoop.RunUntil(done, 10));
    }
}
