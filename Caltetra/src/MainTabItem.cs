/*
 * Tab item that sets its first child's Image sprite to SelectImage or UnSelectImage as selection
 * changes. On pointer enter it shows its second child and tweens itself to local z -40 over 0.2 s
 * with DOTween, and exit undoes both. It needs at least two child transforms.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

[RequireComponent(typeof(Image))]
public class MainTabItem : TabItem {

	public Sprite SelectImage;
	public Sprite UnSelectImage;

    public  Image newImage;

	protected override void Start () {
		base.Start ();
        newImage = transform.GetChild(0).gameObject.GetComponent<Image>();
	}

	public override void OnPointerEnter ()
	{
		transform.GetChild(1).gameObject.SetActive(true );

		transform.DOLocalMoveZ(-40, 0.2f);
	}
	
	public override void OnPointerExit ()
	{
		transform.GetChild (1).gameObject.SetActive (false);
		transform.DOLocalMoveZ(0, 0.2f);
	}
	public override void SetSelected(bool select)
	{
		if (select) {
			transform.GetChild (0).gameObject.GetComponent<Image> ().sprite = SelectImage;
		} else  {
			transform.GetChild (0).gameObject.GetComponent<Image> ().sprite = UnSelectImage;
		}
	}

    public void GazeDisable(bool select)
    {
    }
}
