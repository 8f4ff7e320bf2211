/*
 * Loads one picture from a fixed URL when the object starts and shows it on this object's Image
 * component. GetImageFromUrl waits for the download, accepts only responses typed image/png,
 * image/jpeg or image/jpg, and wraps the texture in a sprite. GetImageFromLocal does the same for
 * a file path, without the type check.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class SingleImageController : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {
        StartCoroutine(GetImageFromUrl("http://p.qpic.cn/fenrelor_dlpic/0/8161d2ab09557998c9d0c52a2678e5ba/0"));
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

    public IEnumerator GetImageFromUrl(string imagePath)
    {

        WWW www = new WWW(imagePath);
        yield return www;
        if (string.IsNullOrEmpty(www.error))
        {
            //根据头标示判断是否为图片数据流到并且是否可用加载显示图片  
            string contentType = www.responseHeaders["CONTENT-TYPE"];
            // A header such as image/jpeg splits into image and jpeg; the subtype is compared
            // case-insensitively, but the image part must match exactly.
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
                        // The sprite covers the whole texture, with its pivot at the centre (0.5,
                        // 0.5).
                        s = Sprite.Create(t, new Rect(0, 0, t.width, t.height), new Vector2(0.5f, 0.5f));
                    }
                    if (s != null)
                    {
                        Debug.Log("GetImageFromUrl imagePath=" + imagePath);
                        gameObject.GetComponent<Image>().sprite = s;
                    }
                }
            }
        }
    }
}
