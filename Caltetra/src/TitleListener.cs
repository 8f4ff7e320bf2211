/*
 * Highlights a title on pointer enter and removes the highlight on exit. When the target carries
 * the Tags.Title tag, titleEnter shows image and turns text black, and titleOut hides image and
 * turns text white.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class TitleListener : MonoBehaviour
{
    public GameObject image;
    public GameObject text;

    // Use this for initialization
    void Start()
    {
    }

    public void titleEnter(GameObject target)
    {
        // image is read before target is checked for null, so the image field must be assigned
        // even when target is null.
        Debug.Log("image UIEnter =" + image.name + " tag=" + image.tag);
        if (target == null)
        {
            Logger.LogWarning("image is null");
            return;
        }

        if (Tags.Title.Equals(target.tag))
        {
            Debug.Log("image Click !");
            image.SetActive(true);
            text.GetComponent<Text>().color = Color.black;
        }
    }

    public void titleOut(GameObject target)
    {
        Debug.Log("Image UIOut =" + image.name + " tag=" + image.tag);

        if (target == null)
        {
            Logger.LogWarning("image is null");
            return;
        }

        if (Tags.Title.Equals(target.tag))
        {
            Debug.Log("Image Click !");
            image.SetActive(false);
            text.GetComponent<Text>().color = Color.white;
        }
    }

    public IEnumerator waitForSeconds(float seconds)
    {
        yield return new WaitForSeconds(seconds);
    }
}
