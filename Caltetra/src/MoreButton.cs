/*
 * Exposes MoreClick for button wiring; calling it does nothing.
 */
using UnityEngine;

public class MoreButton : MonoBehaviour {

	public void MoreClick(){
	}
}
