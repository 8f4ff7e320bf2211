/*
 * Text tab item. Pointer enter and exit tween its child Text to local z -40 and back over 0.2 s. A
 * click passes the item to Parent.SetSelect, and selection sets the text to highlightColor or
 * normalColor. Awake caches the first child Text, so one must exist before any of these calls.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

[RequireComponent(typeof(Image))]
	public class TabClassiTitleItem : TabItem {

	private Text childText = null;

	public Color highlightColor;
	public Color normalColor;

	
	
		#region Implemented MonoBehaviour Interfaces
		// Use this for initialization
	protected override void Awake()
	{
		childText = GetComponentInChildren<Text> ();
	}

		protected override void Start ()
		{
				base.Start ();
		}
		#endregion

		#region Implemented Abstract TabItem Members
		public override void OnPointerEnter ()
		{
		childText.transform.DOLocalMoveZ(-40, 0.2f);
		}
		
		public override void OnPointerExit ()
		{
		childText.transform.DOLocalMoveZ(0.0f, 0.2f);
		}

	public override void OnClick()
	{
		Parent.SetSelect (this);
    }

		public override void SetSelected(bool select)
		{
		childText.color = select ? highlightColor : normalColor;
		GazeDisable (select);
		}
		#endregion

    public void GazeDisable(bool select)
    {
    }
}
