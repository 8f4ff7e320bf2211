// Stand-in for the video API server (Network.cs) and the picture hosts: a POST to /api is a request
// packet (01 | big-endian total length | caltetra.Request), decoded with the project's own
// ProtocolPackage / Wup.Jce / caltetra code and answered, by the header's cmdId, from the catalogue
// (catalogue.json in the data folder) in the same framing with a caltetra.Response. A GET on one of
// the catalogue's picture hosts gets a blank placeholder PNG; a GET on a play URL of the catalogue gets a
// few bytes (the player stand-in only opens it), any other URL a 404.
// In the catalogue a video's "type" is a caltetra.VideoType value and its "playUrls" are keyed by
// caltetra.VideoQuality; a recommendation is {"video": id} or {"topic": id}; "allCategoryId" is the
// category that holds every video.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text.Json;
using caltetra;
using Wup.Jce;

public static class VideoApiServer
{
    private static readonly byte[] placeholderPng = Convert.FromBase64String(
        "iVBORw0KGgoAAAANSUhEUgAAABAAAAAJCAIAAAC0SDtlAAAAEUlEQVR42mNoIBEwjGoYFBoAGJ/YAYWbcUoAAAAASUVORK5CYII=");

    public class Catalogue
    {
        public List<string> pictureHosts { get; set; }
        public int allCategoryId { get; set; }
        public List<Category> categories { get; set; }
        public List<Video> videos { get; set; }
        public List<Topic> topics { get; set; }
        public List<Dictionary<string, int>> recommend { get; set; }
    }

    public class Category
    {
        public int id { get; set; }
        public string name { get; set; }
    }

    public class Video
    {
        public int id { get; set; }
        public string name { get; set; }
        public int type { get; set; }
        public List<int> categories { get; set; }
        public string brief { get; set; }
        public string introduce { get; set; }
        public int duration { get; set; }
        public int played { get; set; }
        public int like { get; set; }
        public string pic { get; set; }
        public string picSm { get; set; }
        public Dictionary<int, string> playUrls { get; set; }
    }

    public class Topic
    {
        public int id { get; set; }
        public string name { get; set; }
        public string introduce { get; set; }
        public int played { get; set; }
        public bool textShow { get; set; }
        public string poster { get; set; }
        public string posterSm { get; set; }
        public List<int> videos { get; set; }
    }

    // Read once a data folder: every picture and play-URL request looks the catalogue up.
    private static readonly ConcurrentDictionary<string, Catalogue> catalogues = new ConcurrentDictionary<string, Catalogue>();

    public static Catalogue Load(string dataDir)
    {
        var options = new JsonSerializerOptions { PropertyNameCaseInsensitive = true };
        return JsonSerializer.Deserialize<Catalogue>(File.ReadAllText(Path.Combine(dataDir, "catalogue.json")), options);
    }

    public static void Handle(StandInServer s, HttpListenerContext ctx)
    {
        Catalogue catalogue = catalogues.GetOrAdd(s.DataDir, Load);
        HttpListenerRequest request = ctx.Request;
        if (request.HttpMethod == "GET" && catalogue.pictureHosts.Contains(request.Url.Host))
        {
            Send(ctx, "image/png", placeholderPng);
        }
        // The listener gives a proxied request's URL its own port: the play URLs name none.
        else if (request.HttpMethod == "GET" && catalogue.videos.Exists(v => v.playUrls.ContainsValue("http://" + request.Url.Host + request.Url.PathAndQuery)))
        {
            Send(ctx, "video/mp4", new byte[16]);
        }
        else if (request.HttpMethod == "POST" && request.Url.AbsolutePath == "/api")
        {
            var body = new MemoryStream();
            request.InputStream.CopyTo(body);
            byte[] reply = Answer(catalogue, body.ToArray());
            if (reply == null)
                ctx.Response.StatusCode = 400;
            else
                Send(ctx, "application/octet-stream", reply);
        }
        else
        {
            ctx.Response.StatusCode = 404;
        }
    }

    private static void Send(HttpListenerContext ctx, string contentType, byte[] body)
    {
        ctx.Response.ContentType = contentType;
        ctx.Response.ContentLength64 = body.Length;
        ctx.Response.OutputStream.Write(body, 0, body.Length);
    }

    /// <summary>
    /// The reply packet to a request packet, or null when the packet is not one.
    /// </summary>
    public static byte[] Answer(Catalogue catalogue, byte[] packet)
    {
        if (packet.Length <= 5 || packet[0] != 0x01 || ReadLength(packet) != packet.Length)
            return null;
        var request = new Request();
        if (!JceUtils.CreateResp2JceStruct(request, DataResolver.FormatByteStream(packet)))
            return null;
        JceStruct rsp = Reply(catalogue, request.head.cmdId, request.body ?? new List<byte>());
        var response = new Response
        {
            head = new RspHead
            {
                requestId = request.head.requestId,
                cmdId = request.head.cmdId,
                ret = rsp == null ? (int)ErrorCode.EC_FAILED : (int)ErrorCode.EC_SUCCESS
            },
            body = new List<byte>(rsp == null ? new byte[0] : ProtocolPackage.JceStructToUTF8Byte(rsp))
        };
        byte[] bytes = ProtocolPackage.JceStructToUTF8Byte(response);
        byte[] reply = new byte[bytes.Length + 5];
        reply[0] = 0x01;
        for (int i = 0; i < 4; i++)
            reply[1 + i] = (byte)(reply.Length >> (24 - 8 * i));
        bytes.CopyTo(reply, 5);
        return reply;
    }

    private static int ReadLength(byte[] packet)
    {
        return (packet[1] << 24) | (packet[2] << 16) | (packet[3] << 8) | packet[4];
    }

    private static T Body<T>(List<byte> body) where T : JceStruct, new()
    {
        T req = new T();
        JceUtils.CreateResp2JceStruct(req, body);
        return req;
    }

    /// <summary>
    /// The reply body to a command, or null for a command this server does not know.
    /// </summary>
    private static JceStruct Reply(Catalogue c, int cmdId, List<byte> body)
    {
        const int notFound = (int)ErrorCode.EC_RES_NOT_EXIST;
        switch (cmdId)
        {
            case (int)JceCmd.VRGetVideoNavigation:
                return new VRGetVideoNavigationRsp { vVideoCate = c.categories.Select(k => new VRCategoryInfo { iId = k.id, sName = k.name }).ToList() };
            case (int)JceCmd.VRLoadVideoRecommend:
                return new VRLoadVideoRecommendRsp { vItem = c.recommend.Select(r => RecommendItem(c, r)).ToList() };
            case (int)JceCmd.VRGetVideoTopicList:
            {
                var req = Body<VRGetVideoTopicListReq>(body);
                var page = new Page<VRVideoTopicInfo>(c.topics.Select(TopicInfo).ToList(), req.iPageSize, req.vContextData);
                return new VRGetVideoTopicListRsp { vTopicInfo = page.items, vContextData = page.cursor, iHasNext = page.hasNext, iTotalNum = page.total };
            }
            case (int)JceCmd.VRGetVideoTopicInfo:
            {
                int id = Body<VRGetVideoTopicInfoReq>(body).iTopicId;
                Topic topic = c.topics.Find(t => t.id == id);
                return topic == null ? new VRGetVideoTopicInfoRsp { eRet = notFound }
                    : new VRGetVideoTopicInfoRsp { stTopicInfo = TopicInfo(topic) };
            }
            case (int)JceCmd.VRGetVideoByTopic:
            {
                var req = Body<VRGetVideoByTopicReq>(body);
                Topic topic = c.topics.Find(t => t.id == req.iTopicId);
                List<VRVideo> all = topic == null ? new List<VRVideo>() : topic.videos.Select(id => VideoInfo(c.videos.Find(v => v.id == id))).ToList();
                var page = new Page<VRVideo>(all, req.iPageSize, req.vContextData);
                return new VRGetVideoByTopicRsp { eRet = topic == null ? notFound : 0, vVideoInfo = page.items, vContextData = page.cursor, iHasNext = page.hasNext, iTotalNum = page.total };
            }
            case (int)JceCmd.VRGetVideoByCate:
            {
                var req = Body<VRGetVideoByCateReq>(body);
                bool known = c.categories.Exists(k => k.id == req.iCateId);
                List<VRVideo> all = c.videos.Where(v => known && (req.iCateId == c.allCategoryId || v.categories.Contains(req.iCateId))).Select(VideoInfo).ToList();
                var page = new Page<VRVideo>(all, req.iPageSize, req.vContextData);
                return new VRGetVideoByCateRsp { eRet = known ? 0 : notFound, vVideoInfo = page.items, vContextData = page.cursor, iHasNext = page.hasNext, iTotalNum = page.total };
            }
            case (int)JceCmd.VRGetVideo:
            {
                int id = Body<VRGetVideoReq>(body).iVideoId;
                Video video = c.videos.Find(v => v.id == id);
                return video == null ? new VRGetVideoRsp { eRet = notFound } : new VRGetVideoRsp { stVideo = VideoInfo(video) };
            }
            case (int)JceCmd.GetVideoPlayUrl:
            {
                int id = Body<GetVideoPlayUrlReq>(body).iVideoId;
                Video video = c.videos.Find(v => v.id == id);
                return new GetVideoPlayUrlRsp
                {
                    eRet = video == null ? notFound : 0,
                    iVideoId = id,
                    mPlayUrl = video == null ? new Dictionary<int, string>() : video.playUrls
                };
            }
        }
        return null;
    }

    /// <summary>
    /// The page of items that the cursor (a caltetra.PageContext, empty for the first page) and the
    /// page size ask for, with the cursor of the page after it.
    /// </summary>
    private class Page<T>
    {
        public readonly List<T> items;
        public readonly List<byte> cursor;
        public readonly int hasNext;
        public readonly int total;

        public Page(List<T> all, int pageSize, List<byte> at)
        {
            var context = new PageContext();
            if (at != null && at.Count > 0)
                JceUtils.CreateResp2JceStruct(context, at);
            int start = Math.Clamp(context.iStart, 0, all.Count);
            int size = Math.Max(1, pageSize);
            items = all.Skip(start).Take(size).ToList();
            var next = new PageContext { iStart = start + items.Count, iSize = size, iTotal = all.Count };
            cursor = new List<byte>(ProtocolPackage.JceStructToUTF8Byte(next));
            hasNext = next.iStart < all.Count ? 1 : 0;
            total = all.Count;
        }
    }

    private static VRVideo VideoInfo(Video v)
    {
        return new VRVideo
        {
            iId = v.id,
            sName = v.name,
            sPreviewPicUrl = v.pic,
            sPreviewPicSmUrl = v.picSm,
            iPlayed = v.played,
            iDuration = v.duration,
            sBrief = v.brief,
            sIntroduce = v.introduce,
            iLike = v.like,
            eVideoType = v.type,
            vVideoQuality = v.playUrls.Keys.OrderBy(q => q).ToList()
        };
    }

    private static VRVideoTopicInfo TopicInfo(Topic t)
    {
        return new VRVideoTopicInfo
        {
            iId = t.id,
            sName = t.name,
            sPosterUrl = t.poster,
            sIntroduce = t.introduce,
            iNum = t.videos.Count,
            iPlayed = t.played,
            sPosterSmUrl = t.posterSm,
            bTextShow = t.textShow
        };
    }

    private static VRVideoRecommendItem RecommendItem(Catalogue c, Dictionary<string, int> r)
    {
        int id;
        JceStruct body;
        VRVideoRecommendItemType type;
        if (r.TryGetValue("video", out id))
        {
            type = VRVideoRecommendItemType.VR_VIDEO_RECITEM_TYPE_VIDEO;
            body = VideoInfo(c.videos.Find(v => v.id == id));
        }
        else
        {
            type = VRVideoRecommendItemType.VR_VIDEO_RECITEM_TYPE_VIDEO_TOPIC;
            body = TopicInfo(c.topics.Find(t => t.id == r["topic"]));
        }
        return new VRVideoRecommendItem
        {
            head = new VRVideoRecommendItemHead { eType = (int)type },
            body = new List<byte>(ProtocolPackage.JceStructToUTF8Byte(body))
        };
    }
}
