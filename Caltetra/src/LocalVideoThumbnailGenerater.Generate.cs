using System;
using System.Drawing;
using System.IO;
using FFMpegCore;

/// <summary>
/// The other half of LocalVideoThumbnailGenerater: making a thumbnail.
/// </summary>
public partial class LocalVideoThumbnailGenerater
{
    /// <summary>
    /// Grabs a frame of the video with ffmpeg, saves it as JPEG (jgpEncoder at the quality of
    /// parameters) where GetLocalVideoThumbnailFile looks for it, then raises
    /// localVideoThumbnailCreateSuccessEventHandler. Runs on the caller's thread; a video that
    /// cannot be read leaves no thumbnail and no event.
    /// </summary>
    public void GenerateThumbnail(string localfilePath, bool isDefaultPath)
    {
        FileInfo fileInfo = new FileInfo(localfilePath);
        string thumbnailFileName = Path.Combine(isDefaultPath ? LocalVideoConstant.LOCAL_VIDEO_THUMBNAIL_DIR : Path.Combine(fileInfo.Directory.FullName, "VideoThumbnail"),
            Path.GetFileNameWithoutExtension(fileInfo.Name) + ".jpg");
        string frameFileName = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".png");
        try
        {
            Directory.CreateDirectory(Path.GetDirectoryName(thumbnailFileName));
            // The default folder's page shows large tiles, the file browser small ones; a height of
            // -1 keeps the video's proportions.
            FFMpeg.Snapshot(localfilePath, frameFileName, new Size(isDefaultPath ? 480 : 240, -1));
            using (Image frame = Image.FromFile(frameFileName))
            {
                frame.Save(thumbnailFileName, jgpEncoder, parameters);
            }
        }
        catch (Exception e)
        {
            UnityEngine.Debug.LogError("no thumbnail for " + localfilePath + ": " + e.Message);
            return;
        }
        finally
        {
            File.Delete(frameFileName);
        }

        LocalVideo video = new LocalVideo();
        video.filePath = localfilePath;
        video.miniThumbData = thumbnailFileName;
        if (localVideoThumbnailCreateSuccessEventHandler != null)
        {
            localVideoThumbnailCreateSuccessEventHandler(this, new LocalVideoThumbnailCreateSuccessEventArgs(video));
        }
    }
}
