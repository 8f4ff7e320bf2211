// Stand-in for MediaPlayerCtrl (Easy Movie Texture, the video player plug-in: a renderer). It decodes
// nothing: it checks that the file exists or that the URL answers 2xx (through the default proxy),
// then keeps a state and a position that runs while playing, up to a nominal duration.
using System;
using System.IO;
using System.Net.Http;
using System.Threading.Tasks;
using UnityEngine;

/// <summary>
/// Load clears the old state through UnLoad and runs CanOpen on a worker task. Update polls that
/// task and, on a later frame, sets READY, or PLAYING if Play came meanwhile, or ERROR and calls
/// exceptionHappened. While PLAYING, the first frame only raises OnVideoFirstFrameReady. Later
/// frames add the elapsed milliseconds up to m_iDuration, where the state turns END and OnEnd
/// fires. Play after END starts again from zero.
/// </summary>
public class MediaPlayerCtrl : MonoBehaviour
{
    public enum MEDIAPLAYER_STATE
    {
        NOT_READY,
        READY,
        END,
        PLAYING,
        PAUSED,
        STOPPED,
        ERROR
    }

    public enum MEDIAPLAYER_ERROR
    {
        MEDIA_ERROR_UNKNOWN = 1,
        MEDIA_ERROR_IO = -1004
    }

    public delegate void VideoEnd();
    public delegate void VideoReady();
    public delegate void VideoFirstFrameReady();
    public delegate void VideoError(MEDIAPLAYER_ERROR errorCode, MEDIAPLAYER_ERROR errorCodeExtra);
    public delegate void ExceptionHappened(Exception ex);

    public VideoEnd OnEnd;
    public VideoReady OnReady;
    public VideoFirstFrameReady OnVideoFirstFrameReady;
    public VideoError OnVideoError;
    public ExceptionHappened exceptionHappened;

    public string m_strFileName;

    // Nothing is decoded, so every video lasts this nominal length (ms); the host may set it.
    public int m_iDuration = 60000;

    // The message of the exception raised for a file or URL that cannot be opened.
    private const string COULD_NOT_OPEN_FILE = "Couldn't open file";

    private static readonly HttpClient http = new HttpClient { Timeout = TimeSpan.FromSeconds(10) };

    private MEDIAPLAYER_STATE state = MEDIAPLAYER_STATE.NOT_READY;
    private Task<bool> opening;
    private bool loaded;
    private bool playWanted;
    private bool firstFramePending;
    private float positionMs;
    private float volume = 1f;

    public void Load(string strFileName)
    {
        m_strFileName = strFileName;
        UnLoad();
        opening = Task.Run(() => CanOpen(strFileName));
    }

    private static bool CanOpen(string name)
    {
        if (name == null)
        {
            return false;
        }
        if (name.StartsWith("http://", StringComparison.OrdinalIgnoreCase) || name.StartsWith("https://", StringComparison.OrdinalIgnoreCase))
        {
            try
            {
                using (HttpResponseMessage response = http.GetAsync(name, HttpCompletionOption.ResponseHeadersRead).Result)
                {
                    return response.IsSuccessStatusCode;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }
        if (name.StartsWith("file://", StringComparison.OrdinalIgnoreCase))
        {
            name = new Uri(name).LocalPath;
        }
        return File.Exists(name);
    }

    public void Play()
    {
        if (opening != null)
        {
            playWanted = true;
        }
        else if (loaded && state != MEDIAPLAYER_STATE.PLAYING)
        {
            if (state == MEDIAPLAYER_STATE.END)
            {
                positionMs = 0;
            }
            state = MEDIAPLAYER_STATE.PLAYING;
        }
    }

    public void Pause()
    {
        if (state == MEDIAPLAYER_STATE.PLAYING)
        {
            state = MEDIAPLAYER_STATE.PAUSED;
        }
        playWanted = false;
    }

    public void UnLoad()
    {
        opening = null;
        loaded = false;
        playWanted = false;
        firstFramePending = false;
        positionMs = 0;
        state = MEDIAPLAYER_STATE.NOT_READY;
    }

    public void DeleteVideoTexture()
    {
    }

    public void SeekTo(int iSeek)
    {
        if (loaded)
        {
            positionMs = Math.Max(0, Math.Min(iSeek, m_iDuration));
        }
    }

    public int GetSeekPosition()
    {
        return (int)positionMs;
    }

    public int GetDuration()
    {
        return loaded ? m_iDuration : 0;
    }

    public MEDIAPLAYER_STATE GetCurrentState()
    {
        return state;
    }

    public void SetSeekBarValue(float fValue)
    {
        SeekTo((int)(fValue * m_iDuration));
    }

    public float GetVolume()
    {
        return volume;
    }

    public void SetVolume(float fVolume)
    {
        volume = Math.Max(0f, Math.Min(fVolume, 1f));
    }

    private void Update()
    {
        if (opening != null && opening.IsCompleted)
        {
            bool ok = opening.Result;
            opening = null;
            if (!ok)
            {
                state = MEDIAPLAYER_STATE.ERROR;
                if (exceptionHappened != null)
                {
                    exceptionHappened(new Exception(COULD_NOT_OPEN_FILE));
                }
                return;
            }
            loaded = true;
            state = playWanted ? MEDIAPLAYER_STATE.PLAYING : MEDIAPLAYER_STATE.READY;
            firstFramePending = true;
            if (OnReady != null)
            {
                OnReady();
            }
            return;
        }
        if (state != MEDIAPLAYER_STATE.PLAYING)
        {
            return;
        }
        if (firstFramePending)
        {
            firstFramePending = false;
            if (OnVideoFirstFrameReady != null)
            {
                OnVideoFirstFrameReady();
            }
            return;
        }
        positionMs += Time.deltaTime * 1000f;
        if (positionMs >= m_iDuration)
        {
            positionMs = m_iDuration;
            state = MEDIAPLAYER_STATE.END;
            if (OnEnd != null)
            {
                OnEnd();
            }
        }
    }
}
