/*
 * Fills every child of this object with a remote picture. Start takes the URL list from a new
 * PagesManager and, for child index i, starts a GetImageFromUrl coroutine that downloads
 * urlList[i] and sets it as that child's Image sprite. The field point records where the next
 * batch begins. Update reuses point while forward is true, loading the following URLs into the
 * same children. GetImageFromLocal instead reads a file path and sets the sprite on this object's
 * own Image.
 */
using System.Collections;
using UnityEngine.UI;
using UnityEngine;
using System.Collections.Generic;

public class MultipleImagesController : MonoBehaviour
{

    List<string> urlList = new List<string>();
    int childNums;
    bool forward = false;
    bool back = false;

    PagesManager pagesManger;
    int point;

    void Start()
    {
        pagesManger = new PagesManager();

        urlList = pagesManger.getUrlList();

        int i = 0;
        // i is still 0 here, so this logs the first URL; an empty list throws before any child is
        // processed.
        Logger.Log("urlList[i]) = " + urlList[i]);

        childNums = gameObject.transform.childCount;

        // Children are taken in hierarchy order, and urlList must hold at least childCount
        // entries; with 9 children, URLs 0 to 8 are requested and point ends at 9.
        foreach (Transform child in transform)
        {

            Debug.Log("urlList[i]) = " + urlList[i]);
            Debug.Log("child.gameobject.name=" + child.gameObject.name);

            StartCoroutine(GetImageFromUrl(urlList[i], child.gameObject));
            i++;

            point = i;
        }
    }

    void Update()
    {
        // Update runs every frame, so while forward stays true each frame starts another batch:
        // with 9 children, point goes from 9 to 18, then from 18 to 27, and an index at or past
        // urlList.Count throws.
        if (forward)
        {
            foreach (Transform child in transform)
            {

                Debug.Log("urlList[i]) = " + urlList[point]);
                Debug.Log("child.gameobject.name=" + child.gameObject.name);

                StartCoroutine(GetImageFromUrl(urlList[point], child.gameObject));
                point++;
            }
        }
    }

    void getAllChildren()
    {
        foreach (Transform child in transform)
        {
            Debug.Log( "child.gameobject.name=" + child.gameObject.name);
        }
    }

    //加载本地图片  
    public IEnumerator GetImageFromLocal(string fileName)
    {
        WWW wwwTexture = new WWW("file://" + fileName);
        Debug.Log(wwwTexture.url);

        yield return wwwTexture;

        //无错误时加载图片  
        if (string.IsNullOrEmpty(wwwTexture.error))
        {
            Texture2D t = wwwTexture.texture;
            Sprite s = null;
            if (t != null)
            {
                s = Sprite.Create(t, new Rect(0, 0, t.width, t.height), new Vector2(0.5f, 0.5f));
            }
            if (s != null)
            {
                gameObject.GetComponent<Image>().sprite = s;
            }
        }
    }

    public IEnumerator GetImageFromUrl(string imagePath, GameObject imageObject)
    {

        WWW www = new WWW(imagePath);
        yield return www;
        if (string.IsNullOrEmpty(www.error))
        {
            //根据头标示判断是否为图片数据流到并且是否可用加载显示图片  
            string contentType = www.responseHeaders["CONTENT-TYPE"];
            string[] contents = contentType.Split('/');

            if (contents[0] == "image")
            {
                //只支持png或者jpg图片格式  
                if (contents[1].ToLower() == "png" || contents[1].ToLower() == "jpeg" || contents[1].ToLower() == "jpg")
                {
                    Debug.Log("Texture2D t = www.texture ");
                    Texture2D t = www.texture;
                    Sprite s = null;
                    if (t != null)
                    {
                        s = Sprite.Create(t, new Rect(0, 0, t.width, t.height), new Vector2(0.5f, 0.5f));
                    }

                    if (s != null)
                    {
                        Debug.Log("GetImageFromUrl imagePath=" + imagePath);
                        imageObject.GetComponent<Image>().sprite = s;
                    }
                }
            }
        }
    }
}
