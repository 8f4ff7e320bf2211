using UnityEngine;

/// <summary>
/// One tab of a TabLayout, its direct parent. The scene's pointer events call OnPointerEnter,
/// OnPointerExit and OnClick; a click selects this tab through the layout, which then calls
/// SetSelected on the old and the new tab.
/// </summary>
public abstract class TabItem : UIItem {

	/// <summary>
	/// The layout's colours, handed to every tab on each layout pass.
	/// </summary>
	public Color NormalColor { get; set; }
	public Color HighlightColor { get; set; }
	public Color SelectedColor { get; set; }

	public TabLayout Parent {
		get { return transform.parent.GetComponent<TabLayout>(); }
	}

	protected virtual void Start () {
	}

	public abstract void OnPointerEnter ();

	public abstract void OnPointerExit ();

	public abstract void SetSelected (bool select);

	public virtual void OnClick ()
	{
		Parent.SetSelect (this);
	}
}
