/*
 * Wraps iTween calls that push UI objects back or forward along local z and scale them, timing
 * some scales to start after a move ends.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class UIScale
{
	public static void narrowAndMoveRemote(GameObject gameObject, Vector2 vector, float BackDistance = 1000)
	{
		// The move takes 0.1 s and the scale waits 0.2 s, so the object reaches depth BackDistance
		// before it resizes; only x and y scale change.
		iTween.MoveTo(gameObject,iTween.Hash("position",new Vector3(0,0,BackDistance),"islocal",true, "time",0.1f));
		iTween.ScaleTo(gameObject,iTween.Hash("x", vector.x, "y", vector.y, "delay", 0.2f, "time", 0.2f));

	}

	public static void expandAndMoveFront(GameObject gameObject)
	{
		iTween.MoveTo(gameObject,iTween.Hash("position",new Vector3(0,0,0),"islocal",true, "time",0.1f));
		// The 1 s delay lets the 0.1 s move finish well before the scale back to full size begins.
		iTween.ScaleTo(gameObject,iTween.Hash("x", 1f, "y", 1f, "delay", 1f, "time", 0.5f));
	}

	public static void moveRemote(GameObject gameObject, float BackDistance = 800)
	{
		iTween.MoveTo(gameObject,iTween.Hash("position",new Vector3(0,0,BackDistance),"islocal",true, "time",0.5f));
	}

	public static void moveFont(GameObject gameObject)
	{
		iTween.MoveTo(gameObject,iTween.Hash("position",new Vector3(0,0,0),"islocal",true, "time",0.5f));
	}

	public static void expandUI(GameObject gameObject)
	{
		iTween.ScaleTo(gameObject,iTween.Hash("x", 1f, "y", 1f, "delay", 0f, "time", 0.5f));
	}

	public static void narrowUI(GameObject gameObject)
	{
		iTween.ScaleTo(gameObject,iTween.Hash("x", 0.01f, "y", 0.01f, "delay", 0f, "time", 0.5f));
	}

	public static void gazeExpandUI(GameObject gameObject,Vector3 vector, float durationTime)
	{
		// Uses iTween's shorthand overload, which takes the target scale and duration directly.
		iTween.ScaleTo(gameObject, vector, durationTime);
	}
}
