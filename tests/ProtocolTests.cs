// The protocol (data side): each request the pages send, built as PullDataManager builds it,
// packed by ProtocolPackage, answered by the server stand-in through the proxy and decoded by its
// DataResolver method into the EventManager event its page listens to; then the codec's rules.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Net.Http;
using System.Text;
using caltetra;
using UnityEngine;
using Wup.Jce;
using Xunit;

/// <summary>
/// Serialized with other tests that touch EventManager's static listener table.
/// </summary>
[Collection("EventManager")]
public class ProtocolTests
{
    private const string ApiUrl = "http://api.videohub.example/api";

    /// <summary>
    /// Posts the request, checks that the reply echoes its requestId and cmdId, and returns the
    /// arguments of the event that the resolver sends on this thread.
    /// </summary>
    private static object[] Fetch(JceStruct req, PullDataManager.DataResolveDelegate resolver, PCBrowserEventType type, params object[] args)
    {
        // The packet is a 5-byte header (version, then length) followed by the encoded Request
        // that wraps req.
        byte[] packet = ProtocolPackage.PackageRequest(req);
        byte[] reply;
        using (var client = new HttpClient())
        {
            ServerFixture.Server.ToString();
            // The .Result calls block, so the reply is complete before decoding starts.
            reply = client.PostAsync(ApiUrl, new ByteArrayContent(packet)).Result.Content.ReadAsByteArrayAsync().Result;
        }
        var sent = new Request();
        // The test decodes its own packet to learn the requestId that the reply has to echo.
        Assert.True(JceUtils.CreateResp2JceStruct(sent, DataResolver.FormatByteStream(packet)));
        RspHead head = ProtocolPackage.UnpackageJceResponse(DataResolver.FormatByteStream(reply)).head;
        Assert.Equal(sent.head.requestId, head.requestId);
        Assert.Equal(ProtocolPackage.GetCommId(req), head.cmdId);

        object[] got = null;
        // The resolver fires its event on the calling thread. Filtering by thread keeps out events
        // raised elsewhere at the same time.
        int thread = Environment.CurrentManagedThreadId;
        EventManager.Handler listener = a => { if (Environment.CurrentManagedThreadId == thread) got = a; };
        EventManager.Listen(type, listener);
        // The listener is removed even if the resolver throws, so it cannot catch events in later
        // tests.
        try { resolver(reply, args); }
        finally { EventManager.Remove(type, listener); }
        // A null here means the resolver never sent the event on this thread.
        Assert.NotNull(got);
        return got;
    }

    [Fact]
    public void NavigationListsTheCategories()
    {
        object[] a = Fetch(new VRGetVideoNavigationReq(), DataResolver.VRNavigationDataResolve, PCBrowserEventType.OnVRNavigationDataLoaded);
        var cates = (List<VRCategoryInfo>)a[1];
        // a[0] is the error code (0) and a[1] is the category list.
        Assert.Equal(0, a[0]);
        Assert.Equal(new[] { "全部", "风光", "运动", "演出", "动画" }, cates.Select(c => c.sName));
    }

    [Fact]
    public void RecommendItemsCarryVideosAndTopicsByType()
    {
        // As the program sends it: PullDataManager on the scene's "PullDataManager", Network.Post's WWW coroutine.
        EngineLoop.Reset();
        ((Hashtable)typeof(EventManager).GetField("listeners", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null)).Clear();
        // Builds the "PullDataManager" object that PullDataManager posts through.
        new GameObject("PullDataManager", typeof(PullDataManagerBehaviour));
        object[] a = null;
        EventManager.Handler listener = args => a = args;
        EventManager.Listen(PCBrowserEventType.OnVRRecommendDataLoaded, listener);
        new PullDataManager().GetVRRecommentVideoData();
        // Frames are pumped until the coroutine's reply is resolved and the event fires.
        bool loaded = EngineLoop.RunUntil(() => a != null, 10);
        // Removed before the asserts, so a failed assert does not leave the listener behind.
        EventManager.Remove(PCBrowserEventType.OnVRRecommendDataLoaded, listener);
        Assert.True(loaded);
        var items = (List<VRVideoRecommendItem>)a[1];
        Assert.Equal(26, items.Count);
        var video = new VRVideo();
        // Each item is a typed head plus a raw Jce body, decoded here into the struct its type
        // names.
        Assert.Equal(VRCStruType.VRVideo, items[0].head.eType);
        Assert.True(JceUtils.CreateResp2JceStruct(video, items[0].body));
        Assert.Equal("冰岛极光", video.sName);
        Assert.Equal((int)cn.vr.api.EVideoType.EVIDEOTYPE_VIDEO_SELF, video.eVideoType);
        var topic = new VRVideoTopicInfo();
        // Topics are found by their area type; the first one is topic 201.
        VRVideoRecommendItem first = items.First(i => i.head.eType == (int)cn.vr.api.EAreaType.EAREATYPE_VIDEOTOPIC);
        Assert.True(JceUtils.CreateResp2JceStruct(topic, first.body));
        Assert.Equal(201, topic.iId);
    }

    [Fact]
    public void TopicListHoldsEveryTopicInOnePage()
    {
        var req = new VRGetVideoTopicListReq();
        // A page size above the total returns every topic at once. a[1] comes back false, and a[3]
        // and the list both hold 12.
        req.iPageSize = 1000;
        object[] a = Fetch(req, DataResolver.VRTopicDataResolve, PCBrowserEventType.OnVRTopicDataLoaded);
        Assert.False((bool)a[1]);
        Assert.Equal(12, a[3]);
        Assert.Equal(12, ((List<VRVideoTopicInfo>)a[4]).Count);
    }

    [Fact]
    public void TopicInfoIsLookedUpById()
    {
        var req = new VRGetVideoTopicInfoReq();
        req.iTopicId = 205;
        // The trailing 205 goes to the resolver as an argument.
        object[] a = Fetch(req, DataResolver.VRTopicInfoDataResolve, PCBrowserEventType.OnVRTopicInfoDataLoaded, 205);
        Assert.Equal("音乐现场", ((VRVideoTopicInfo)a[1]).sName);
        Assert.Equal(3, ((VRVideoTopicInfo)a[1]).iNum);

        req.iTopicId = 999;
        a = Fetch(req, DataResolver.VRTopicInfoDataResolve, PCBrowserEventType.OnVRTopicInfoDataLoaded, 999);
        // An unknown id gives EC_RES_NOT_EXIST in a[0] and null in a[1].
        Assert.Equal((int)ErrorCode.EC_RES_NOT_EXIST, a[0]);
        Assert.Null(a[1]);
    }

    [Fact]
    public void VideosByTopicComeInTheTopicsOrder()
    {
        var req = new VRGetVideoByTopicReq();
        req.iTopicId = 206;
        req.iPageSize = 240;
        object[] a = Fetch(req, DataResolver.VRVideoByTopicDataResolve, PCBrowserEventType.OnVRVideoByTopicDataLoaded, 206, 240, true);
        // The three trailing arguments pass through; the first four event values are 0, false,
        // true and 4.
        Assert.Equal(new object[] { 0, false, true, 4 }, a.Take(4));
        Assert.Equal(new[] { 1019, 1020, 1021, 1022 }, ((List<VRVideo>)a[4]).Select(v => v.iId));
    }

    [Fact]
    public void CategoryPagesFollowTheCursor()
    {
        var ids = new List<int>();
        // The first request sends an empty cursor, and each reply's a[6] is the cursor for the
        // next page.
        List<byte> cursor = new List<byte>();
        bool hasNext = true;
        while (hasNext)
        {
            var req = new VRGetVideoByCateReq();
            req.iCateId = 0;
            req.iPageSize = 12;
            req.vContextData = cursor;
            // The last argument is true only for the first page, while no ids have been gathered
            // yet.
            object[] a = Fetch(req, DataResolver.VRClassificationDataResolve, PCBrowserEventType.OnVRClassificationDataLoaded, 0, 12, ids.Count == 0);
            Assert.Equal(0, a[1]);
            Assert.Equal(30, a[4]);
            // a[2] says whether another page follows, which ends the loop.
            hasNext = (bool)a[2];
            ids.AddRange(((List<VRVideo>)a[5]).Select(v => v.iId));
            cursor = (List<byte>)a[6];
        }
        // 30 videos in pages of 12, 12 and 6 give ids 1001 to 1030, in order, with no repeats.
        Assert.Equal(Enumerable.Range(1001, 30), ids);

        var other = new VRGetVideoByCateReq();
        other.iCateId = 4;
        other.iPageSize = 12;
        object[] b = Fetch(other, DataResolver.VRClassificationDataResolve, PCBrowserEventType.OnVRClassificationDataLoaded, 4, 12, true);
        Assert.Equal(new[] { 1023, 1024, 1025, 1026, 1027, 1028 }, ((List<VRVideo>)b[5]).Select(v => v.iId));

        other.iCateId = 99;
        // An unknown category gives a nonzero code and an empty list, not null.
        b = Fetch(other, DataResolver.VRClassificationDataResolve, PCBrowserEventType.OnVRClassificationDataLoaded, 99, 12, true);
        Assert.NotEqual(0, b[0]);
        Assert.Empty((List<VRVideo>)b[5]);
    }

    [Fact]
    public void VideoDetailIsLookedUpById()
    {
        var req = new VRGetVideoReq();
        req.iVideoId = 1003;
        object[] a = Fetch(req, DataResolver.VRVideoDetailDataResolver, PCBrowserEventType.OnVRVideoDetailLoaded, 1003);
        var video = (VRVideo)a[1];
        Assert.Equal("珊瑚礁潜水", video.sName);
        Assert.Equal(164, video.iDuration);
        Assert.Equal(new[] { 2, 3, 4, 5 }, video.vVideoQuality);
        Assert.Equal("http://img.videohub.example/video/1003.jpg", video.sPreviewPicUrl);

        req.iVideoId = 1;
        a = Fetch(req, DataResolver.VRVideoDetailDataResolver, PCBrowserEventType.OnVRVideoDetailLoaded, 1);
        Assert.Equal((int)ErrorCode.EC_RES_NOT_EXIST, a[0]);
        Assert.Null(a[1]);
    }

    [Fact]
    public void PlayUrlsAreKeyedByQuality()
    {
        var req = new GetVideoPlayUrlReq();
        req.iVideoId = 1002;
        object[] a = Fetch(req, DataResolver.GetVideoPlayUrlDataResolver, PCBrowserEventType.OnVRVideoURLLoaded, 1002);
        var urls = (Dictionary<int, string>)a[2];
        Assert.Equal(1002, a[1]);
        Assert.Equal(new[] { 0, 1, 2, 3, 4 }, urls.Keys.OrderBy(k => k));
        // The hd.mp4 URL sits under the VIDEO_QUA_HD key.
        Assert.Equal("http://media.videohub.example/1002/hd.mp4", urls[(int)VideoQuality.VIDEO_QUA_HD]);
    }

    [Fact]
    public void FieldsAreWrittenByTagWithTheSmallestHead()
    {
        var os = new JceOutputStream();
        os.Write(0, 1);
        os.Write(300, 20);
        os.Write("ab", 2);
        os.Write((string)null, 3);
        os.Write((JceStruct)null, 4);
        // 0 is written as the one-byte zero type 0x1C (tag 1 in the high nibble, type 12). Tag 20
        // does not fit the nibble, so 300 gets 0xF1 (type 1, two bytes), then tag byte 20, then
        // 0x01 0x2C. "ab" is 0x26 (tag 2, short string) with length 2. The two nulls write
        // nothing.
        Assert.Equal(new byte[] { 0x1C, 0xF1, 20, 0x01, 0x2C, 0x26, 2, (byte)'a', (byte)'b' }, os.toByteArray());
    }

    [Fact]
    public void MissingRequiredFieldsAndShortBuffersFailToDecode()
    {
        var os = new JceOutputStream();
        os.Write(7, 0);
        byte[] onlyRequestId = os.toByteArray();
        // Only tag 0 is present, so ReqHead's later required fields are missing.
        Assert.Throws<JceDecodeException>(() => new ReqHead().ReadFrom(new JceInputStream(onlyRequestId)));

        byte[] full = ProtocolPackage.JceStructToUTF8Byte(new VRVideoTopicInfo { sName = "极地之旅" });
        // A struct cut to its first 5 bytes fails to decode rather than coming back partly filled.
        Assert.Throws<JceDecodeException>(() => new VRVideoTopicInfo().ReadFrom(new JceInputStream(full.Take(5).ToArray())));

        // A response is only read when its required body is there.
        byte[] headOnly = ProtocolPackage.JceStructToUTF8Byte(new Response { head = new RspHead() });
        Assert.Null(ProtocolPackage.UnpackageJceResponse(headOnly));
    }

    [Fact]
    public void UnknownAndNullFieldsAreSkipped()
    {
        var os = new JceOutputStream();
        os.Write(1, 0);
        os.Write(20, 1);
        os.Write(string.Empty, 2);
        os.Write(new List<VRVideo> { new VRVideo { iVer = 3 } }, 3);
        os.Write("qua", 4);
        os.Write(new Net(), 5);
        os.Write(new Dictionary<int, string> { { 1, "x" } }, 6);
        os.Write(123456789012L, 8);
        var head = new ReqHead();
        // ReqHead takes qua (tag 4) and svrTimestamp (tag 8). Every other tag is skipped by its
        // wire type, including the list, struct and map, so the reader has to step over each
        // correctly. terminal comes back null.
        head.ReadFrom(new JceInputStream(os.toByteArray()));
        Assert.Equal("qua", head.qua);
        Assert.Equal(123456789012L, head.svrTimestamp);
        Assert.Null(head.terminal);

        // A nested struct is read up to its end mark, past the fields its reader does not know.
        os = new JceOutputStream();
        // The PageContext sits at the tag where the item reads its head. Its first three ints fill
        // eType, iWidth and iHeight, and iVer is skipped up to the end mark, so tag 1 is still
        // read as the body.
        os.Write(new PageContext { iStart = 1, iSize = 2, iTotal = 3, iVer = 4 }, 0);
        os.Write(new List<byte> { 9 }, 1);
        var item = new VRVideoRecommendItem();
        item.ReadFrom(new JceInputStream(os.toByteArray()));
        Assert.Equal(new[] { 1, 2, 3 }, new[] { item.head.eType, item.head.iWidth, item.head.iHeight });
        Assert.Equal(new byte[] { 9 }, item.body);
    }

    [Fact]
    public void NestedStructsListsAndMapsRoundTrip()
    {
        var video = new VRVideo
        {
            iId = -70000, sName = new string('视', 100), iVer = 15, vVideoQuality = new List<int> { 0, 5 },
            stVideoSource = new VideoSource(), vLabel = new List<LabelInfo> { new LabelInfo() }
        };
        // Byte 255 in the context data tests the top of the byte range.
        var rsp = new VRGetVideoByCateRsp { vVideoInfo = new List<VRVideo> { video, new VRVideo() }, vContextData = new List<byte> { 1, 255 } };
        var read = new VRGetVideoByCateRsp();
        read.ReadFrom(new JceInputStream(ProtocolPackage.JceStructToUTF8Byte(rsp)));
        // The structs are compared through their Display text.
        Assert.Equal(Show(rsp), Show(read));

        var urls = new GetVideoPlayUrlRsp { mPlayUrl = new Dictionary<int, string> { { 2, "u" }, { 5, "v" } } };
        var readUrls = new GetVideoPlayUrlRsp();
        readUrls.ReadFrom(new JceInputStream(ProtocolPackage.JceStructToUTF8Byte(urls)));
        Assert.Equal(Show(urls), Show(readUrls));
    }

    private static string Show(JceStruct s)
    {
        var sb = new StringBuilder();
        s.Display(sb, 0);
        return sb.ToString();
    }

    [Fact]
    public void PacketsCarryVersionAndLengthHeader()
    {
        var req = new VRGetVideoReq();
        req.iVideoId = 5;
        byte[] packet = ProtocolPackage.PackageRequest(req);
        Assert.Equal(1, packet[0]);
        // Bytes 1 to 4 hold the big-endian length of the whole packet, header included.
        Assert.Equal(packet.Length, (packet[1] << 24) | (packet[2] << 16) | (packet[3] << 8) | packet[4]);
        var sent = new Request();
        // FormatByteStream strips the 5-byte header before the Request is decoded.
        sent.ReadFrom(new JceInputStream(DataResolver.FormatByteStream(packet)));
        Assert.Equal((int)JceCmd.VRGetVideo, sent.head.cmdId);
        var body = new VRGetVideoReq();
        Assert.True(JceUtils.CreateResp2JceStruct(body, sent.body));
        Assert.Equal(5, body.iVideoId);

        // A buffer no longer than the header gives null, as do a 3-byte response and a null
        // request.
        Assert.Null(DataResolver.FormatByteStream(new byte[5]));
        Assert.Null(ProtocolPackage.UnpackageJceResponse(new byte[3]));
        Assert.Null(ProtocolPackage.PackageRequest(null));
    }
}
