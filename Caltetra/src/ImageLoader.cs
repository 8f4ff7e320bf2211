using System.Collections;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Loads a picture, online or a local file, into an Image as a sprite through WWW:
/// ImageLoader.Load(url).OnlineThumbnailIntoImage(image). Callers may be on any thread (the
/// thumbnail event comes from a worker), so the load starts on the main thread through
/// DoOnMainThread, in a coroutine of a hidden "ImageLoader" object, and waits while WaitForUI is
/// set (a panel is moving).
/// </summary>
public class ImageLoader
{
    public static bool WaitForUI = false;

    private static Runner mRunner;

    private string mUrl;

    private ImageLoader(string url)
    {
        mUrl = url;
    }

    public static ImageLoader Load(string url)
    {
        return new ImageLoader(url);
    }

    public void OnlineThumbnailIntoImage(Image image)
    {
        StartLoad(mUrl, image);
    }

    public void LocalVideoThumbnailIntoImage(string thumbnailFile, Image image)
    {
        StartLoad("file://" + thumbnailFile, image);
    }

    private static void StartLoad(string url, Image image)
    {
        if (string.IsNullOrEmpty(url))
        {
            return;
        }
        DoOnMainThread.Enqueue(() =>
        {
            if (mRunner == null)
            {
                mRunner = new GameObject("ImageLoader").AddComponent<Runner>();
            }
            mRunner.StartCoroutine(LoadIntoImage(url, image));
        });
    }

    private static IEnumerator LoadIntoImage(string url, Image image)
    {
        while (WaitForUI)
        {
            yield return null;
        }
        WWW www = new WWW(url);
        yield return www;
        if (www.error != null)
        {
            Debug.LogError("image " + url + ": " + www.error);
            yield break;
        }
        // The image may have been destroyed while loading.
        if (image != null)
        {
            Texture2D texture = www.texture;
            image.sprite = Sprite.Create(texture, new Rect(0, 0, texture.width, texture.height), new Vector2(0.5f, 0.5f));
        }
    }

    private class Runner : MonoBehaviour
    {
    }
}
