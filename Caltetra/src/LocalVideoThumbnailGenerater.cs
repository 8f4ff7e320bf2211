/*
 * Builds a shared JPEG encoder setup at quality 100 once per type load, and finds where a video's
 * JPEG thumbnail would be stored. It returns that path only if the file already exists. The
 * thumbnail lives either in a shared thumbnail directory or in a "VideoThumbnail" folder next to
 * the video. Callers reach the instance methods through one lazily created instance.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.ExceptionServices;

/// <summary>
/// 生成本地视频缩略图的类
/// </summary>
public partial class LocalVideoThumbnailGenerater
{
    /// <summary>
    /// Has one slot, which InitComponent fills with the quality setting.
    /// </summary>
    public static EncoderParameters parameters = new EncoderParameters(1); // high quality
    public static EncoderParameter myEncoderParameter = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, 100L);
    /// <summary>
    /// Stays null if no installed encoder reports the JPEG format GUID.
    /// </summary>
    public static ImageCodecInfo jgpEncoder = null;

    public delegate void LocalVideoThumbnailCreateSuccessEventHandler(object sender, LocalVideoThumbnailCreateSuccessEventArgs e);

    public static event LocalVideoThumbnailCreateSuccessEventHandler localVideoThumbnailCreateSuccessEventHandler;

    private static LocalVideoThumbnailGenerater instance;

    public static LocalVideoThumbnailGenerater Instance
    {
        get
        {
            if(instance == null)
            {
                instance = new LocalVideoThumbnailGenerater();
            }
            return instance;
        }
    }

    /// <summary>
    /// The static constructor runs before any static member is first used, so parameters and
    /// jgpEncoder are ready before encoding.
    /// </summary>
    static LocalVideoThumbnailGenerater(){
        InitComponent();
    }

    private static void InitComponent(){
        parameters.Param[0] = myEncoderParameter;
        ImageCodecInfo[] arrImageCodeceInfo = ImageCodecInfo.GetImageEncoders();
        foreach(ImageCodecInfo codec in arrImageCodeceInfo){
            // Matches by format GUID; break keeps the first JPEG encoder found.
            if (codec.FormatID == ImageFormat.Jpeg.Guid){
                jgpEncoder = codec;
                break;
            }
        }
    }

    public string GetLocalVideoThumbnailFile(string localVideoFilePath, bool isDefaultPath){
        // An empty return means no thumbnail file exists yet.
        string LocalVideoThumbnailFilePath = string.Empty;

        FileInfo fileInfo = new FileInfo(localVideoFilePath);
        // Only the last extension is stripped, so "clip.v1.mp4" maps to "clip.v1.jpg"; a name
        // without a dot keeps its whole name.
        string thumbnailFileName = Path.Combine(LocalVideoConstant.LOCAL_VIDEO_THUMBNAIL_DIR, Path.GetFileNameWithoutExtension(fileInfo.Name) + ".jpg");

        // Example: for C:\v\a.mp4 with isDefaultPath false, the candidate is
        // C:\v\VideoThumbnail\a.jpg.
        if (isDefaultPath)
        {
            thumbnailFileName = Path.Combine(LocalVideoConstant.LOCAL_VIDEO_THUMBNAIL_DIR, Path.GetFileNameWithoutExtension(fileInfo.Name) + ".jpg");
        }
        else {
            thumbnailFileName = Path.Combine(fileInfo.Directory.FullName, "VideoThumbnail", Path.GetFileNameWithoutExtension(fileInfo.Name) + ".jpg");
        }
        
        FileInfo thumbnailFileInfo = new FileInfo(thumbnailFileName);
        // Only the file's existence is checked, not its content or age.
        if (thumbnailFileInfo.Exists){
            LocalVideoThumbnailFilePath = thumbnailFileName;
        }
        return LocalVideoThumbnailFilePath;
    }

    public void GenerateThumbnailByThread(string localfilePath, bool isDefaultPath)
    {
        // Calls GenerateThumbnail directly with the same arguments.
        GenerateThumbnail(localfilePath, isDefaultPath);
    }
}
