// The rules the player and the local videos rest on: the quality choice, the
// time labels, the folder listing and the thumbnails.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using Xunit;

/// <summary>
/// Shares the "Engine" collection, so it never runs in parallel with tests that change the same
/// static folders.
/// </summary>
[Collection("Engine")]
public class LocalAndPlayerRulesTests
{
    [Fact]
    public void QualityIsTheUsersWhenOfferedElseTheBestOfferedBelowIt()
    {
        // Keys 1, 4 and 5 are offered. Nothing at or below the low end is offered.
        Dictionary<int, string> offered = new Dictionary<int, string> { { 1, "sd" }, { 4, "bd" }, { 5, "4k" } };
        // 蓝光 is key 4 (the player's list 高清, 超清, 蓝光, 4K runs 2 to 5). Key 4 is offered, so it
        // comes back unchanged.
        Assert.Equal(4, QualityUtil.GetSuitableVideoQuality("蓝光", offered));
        // none chosen: full HD at most
        Assert.Equal(1, QualityUtil.GetSuitableVideoQuality(string.Empty, offered));
        // nothing offered as low: the key comes back unoffered, and the caller plays the lowest
        Assert.Equal(0, QualityUtil.GetSuitableVideoQuality("流畅", offered));
    }

    [Fact]
    public void TimeLabelsAreHoursMinutesSeconds()
    {
        // 3723999 ms truncates to 3723 s = 1 h 2 min 3 s. The leftover 999 ms is dropped, not
        // rounded up.
        Assert.Equal("01:02:03", MediaPlayerControlUtil.ConverMilliSecendToString(3723999));
        // 90000000 ms is 25 hours. The hour field does not wrap at 24.
        Assert.Equal("25:00:00", MediaPlayerControlUtil.ConverMilliSecendToString(90000000));
        // A negative time shows as all zeros.
        Assert.Equal("00:00:00", MediaPlayerControlUtil.ConverMilliSecendToString(-1));
    }

    [Fact]
    public void AFolderListsItsVisibleFoldersThenItsVideosAndItsJsonHoldsTheVideos()
    {
        string dir = Directory.CreateTempSubdirectory().FullName;
        // Kept so the finally block can put the static back for later tests.
        string oldVideoDir = LocalVideoConstant.LOCAL_VIDEO_DIR;
        try
        {
            Directory.CreateDirectory(Path.Combine(dir, "b"));
            Directory.CreateDirectory(Path.Combine(dir, ".hidden"));
            // Mixes a lowercase and an uppercase video extension, a non-video file, and a
            // dot-named video.
            foreach (string name in new[] { "z.mkv", "a.MP4", "notes.txt", ".x.mp4" })
            {
                File.WriteAllText(Path.Combine(dir, name), "x");
            }

            // Folders come first, then videos in name order; "a.MP4" sorts ahead of "z.mkv" even
            // though it was written later. The uppercase extension still counts as a video.
            // Dot-named entries and the .txt file are left out.
            Assert.Equal(new[] { Path.Combine(dir, "b"), Path.Combine(dir, "a.MP4"), Path.Combine(dir, "z.mkv") },
                LocalVideoScanner.GetSubDirAndMediaFileAtSpecifyDir(dir, false, false));
            // A folder that does not exist gives an empty list, not an exception.
            Assert.Empty(LocalVideoScanner.GetSubDirAndMediaFileAtSpecifyDir(Path.Combine(dir, "absent"), false, false));

            // GetLocalVideoJsonString takes its folder from this static, not from an argument.
            LocalVideoConstant.LOCAL_VIDEO_DIR = dir;
            LocalVideo[] videos = JsonHelper.getJsonArray<LocalVideo>(LocalVideoScanner.GetLocalVideoJsonString());
            // Display names drop the extension, and only the two videos appear, without folder
            // "b".
            Assert.Equal(new[] { "a", "z" }, Array.ConvertAll(videos, v => v.getDisplayName()));
            Assert.Equal(LocalVideoConstant.LocalFileType.File, LocalVideoConstant.GetFileType(videos[0].getFilePath()));
        }
        finally
        {
            LocalVideoConstant.LOCAL_VIDEO_DIR = oldVideoDir;
            Directory.Delete(dir, true);
        }
    }

    [Fact]
    public void AThumbnailIsAJpegWhereTheTilesLookAndIsAnnounced()
    {
        string dir = Directory.CreateTempSubdirectory().FullName;
        string oldThumbnailDir = LocalVideoConstant.LOCAL_VIDEO_THUMBNAIL_DIR;
        List<LocalVideo> made = new List<LocalVideo>();
        LocalVideoThumbnailGenerater.LocalVideoThumbnailCreateSuccessEventHandler handler = (sender, e) => made.Add(e.varSeccessLocalVideo);
        LocalVideoThumbnailGenerater.localVideoThumbnailCreateSuccessEventHandler += handler;
        try
        {
            LocalVideoConstant.LOCAL_VIDEO_THUMBNAIL_DIR = Path.Combine(dir, "thumbs");
            string video = Path.Combine(dir, "clip.mp4");
            // Needs ffmpeg on the PATH. The lavfi testsrc source makes a real 1-second 160×120
            // clip.
            Process ffmpeg = Process.Start("ffmpeg", new[] { "-v", "error", "-f", "lavfi", "-i", "testsrc=duration=1:size=160x120:rate=10", video });
            ffmpeg.WaitForExit();
            string broken = Path.Combine(dir, "broken.mp4");
            File.WriteAllText(broken, "not a video");

            // true asks for the large thumbnail, false for the small one. The broken file tests
            // the failure path.
            LocalVideoThumbnailGenerater.Instance.GenerateThumbnail(video, true);
            LocalVideoThumbnailGenerater.Instance.GenerateThumbnail(video, false);
            LocalVideoThumbnailGenerater.Instance.GenerateThumbnail(broken, false);

            string large = LocalVideoThumbnailGenerater.Instance.GetLocalVideoThumbnailFile(video, true);
            string small = LocalVideoThumbnailGenerater.Instance.GetLocalVideoThumbnailFile(video, false);
            // Large thumbnails go to LOCAL_VIDEO_THUMBNAIL_DIR, named after the video with .jpg.
            Assert.Equal(Path.Combine(dir, "thumbs", "clip.jpg"), large);
            // Small thumbnails go into a VideoThumbnail folder beside the video.
            Assert.Equal(Path.Combine(dir, "VideoThumbnail", "clip.jpg"), small);
            // Success events arrive in call order, each carrying the jpg path. The broken file
            // raises none, so there are only two.
            Assert.Equal(new[] { large, small }, made.ConvertAll(v => v.getMiniThumbData()));
            Assert.All(made, v => Assert.Equal(video, v.filePath));
            using (System.Drawing.Image jpeg = System.Drawing.Image.FromFile(small))
            {
                Assert.Equal(System.Drawing.Imaging.ImageFormat.Jpeg, jpeg.RawFormat);
                // The small thumbnail is 240 wide, though the clip is 160 wide.
                Assert.Equal(240, jpeg.Width);
            }
            // No thumbnail could be made, so the lookup returns an empty string.
            Assert.Equal(string.Empty, LocalVideoThumbnailGenerater.Instance.GetLocalVideoThumbnailFile(broken, false));
        }
        finally
        {
            // The event is static, so the handler is removed to keep it from outliving the test.
            LocalVideoThumbnailGenerater.localVideoThumbnailCreateSuccessEventHandler -= handler;
            LocalVideoConstant.LOCAL_VIDEO_THUMBNAIL_DIR = oldThumbnailDir;
            Directory.Delete(dir, true);
        }
    }
}
