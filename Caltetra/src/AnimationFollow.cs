using UnityEngine;

public class AnimationFollow : MonoBehaviour {

    /// <summary>
    /// Must be assigned; Start enumerates its direct children.
    /// </summary>
    public Transform anim;
    GameObject[] pageAnim;

	// Use this for initialization
	void Start () {
        foreach(Transform chene in anim)
        {
            
            
        }
        
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
