/*
 * Copies the animate transform's position onto this object every LateUpdate.
 */
using UnityEngine;

public class FollowAnimate : MonoBehaviour {

	public Transform animate;
	public float distanceAway;
	Vector3 targetPosition;
	
	void LateUpdate()
	{
		transform.position = animate.position;
	}
}
