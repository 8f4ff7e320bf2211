/*
 * A MonoBehaviour subclass with no members, so attaching it adds nothing.
 */
using UnityEngine;

public class PullDataManagerBehaviour : MonoBehaviour {
}
