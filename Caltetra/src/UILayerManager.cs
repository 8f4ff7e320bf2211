using UnityEngine;

/// <summary>
/// Holds four inspector-assigned page objects and has no behaviour of its own.
/// </summary>
public class UILayerManager : MonoBehaviour
{

    public  GameObject p01;
    public  GameObject p02;
    public  GameObject p03;
    public  GameObject p04;

    // Use this for initialization     
    void Start()
    {

    }

    // Update is called once per frame     
    void Update()
    {

    }

}
