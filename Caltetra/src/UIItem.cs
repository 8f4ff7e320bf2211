using UnityEngine;

/// <summary>
/// Base of the layout items. A layout sets position (the item's corner in its parent, with the
/// RectTransform's anchors and pivot at the bottom left), width and height, and Relayout applies
/// them. Awake starts them from the RectTransform, so an item that no layout places keeps the
/// place and size it was built with.
/// </summary>
public class UIItem : MonoBehaviour {

	public RectOffset padding = new RectOffset();

	[HideInInspector]
	public Vector3 position;
	[HideInInspector]
	public float width;
	[HideInInspector]
	public float height;

	private RectTransform mRectTrans;

	/// <summary>
	/// Looked up on first use, since subclasses that override Awake need not call this one.
	/// </summary>
	public RectTransform RectTrans {
		get {
			if (mRectTrans == null) {
				mRectTrans = GetComponent<RectTransform>();
			}
			return mRectTrans;
		}
	}

	protected virtual void Awake()
	{
		position = RectTrans.anchoredPosition3D;
		width = RectTrans.rect.width;
		height = RectTrans.rect.height;
	}

	public virtual void Relayout()
	{
		RectTrans.anchoredPosition3D = position;
		RectTrans.sizeDelta = new Vector2(width, height);
	}
}
