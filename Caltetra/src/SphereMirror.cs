using UnityEngine;

public class SphereMirror : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {
        Vector2[] uv = transform.GetComponent<MeshFilter>().mesh.uv;
        for (int i = 0; i < uv.Length; i++)
        {
            // Flipping U mirrors the texture horizontally, so it reads correctly from inside.
            uv[i] = new Vector2(1 - uv[i].x, uv[i].y);
        }
        transform.GetComponent<MeshFilter>().mesh.uv = uv;
    }
 
    // Update is called once per frame
    void Update()
    {

    }
}
