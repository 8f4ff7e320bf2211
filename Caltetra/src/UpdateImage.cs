using UnityEngine;
using DG.Tweening;

public class UpdateImage : MonoBehaviour {

    // Use this for initialization
    void Start ()
    {
       
    }

    // Update is called once per frame
    void Update()
    {
    }

    void updateUIImage()
    {
        // GetComponent returns null when this object has no Image.
        UnityEngine.UI.Image image = gameObject.GetComponent<UnityEngine.UI.Image>();
        if (image != null)
        {
        }
    }

    void getPic()
    {
    }
}
