using System;

/// <summary>
/// A thumbnail was made: varSeccessLocalVideo holds the video's path and, in miniThumbData, the
/// thumbnail's.
/// </summary>
public class LocalVideoThumbnailCreateSuccessEventArgs : EventArgs
{
    public LocalVideo varSeccessLocalVideo;

    public LocalVideoThumbnailCreateSuccessEventArgs(LocalVideo varSeccessLocalVideo)
    {
        this.varSeccessLocalVideo = varSeccessLocalVideo;
    }
}
