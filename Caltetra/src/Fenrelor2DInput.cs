/*
 * An empty Unity component with no behavior of its own.
 */
using UnityEngine;

public class Fenrelor2DInput : MonoBehaviour {

}
