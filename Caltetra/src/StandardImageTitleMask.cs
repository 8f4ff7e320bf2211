using UnityEngine;

public class StandardImageTitleMask : MonoBehaviour
{

	/// <summary>
	/// Public so it can be assigned in the Inspector.
	/// </summary>
	public UnityEngine.UI.Image image;

	// Use this for initialization
	void Start ()
	{

	}

	// Update is called once per frame
	void Update ()
	{

	}

}
