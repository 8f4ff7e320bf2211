/*
 * TabLayout variant that holds selected and unselected sprites for four tab kinds. Refreshing its
 * child list runs UpdateTabItem, which spaces the tabs evenly and copies the layout colours into
 * each TabItem.
 */
using UnityEngine;
using UnityEngine.UI;

[RequireComponent(typeof(Image))]
public class MainTabLayout : TabLayout {

    public Sprite ClassicalSelect;
    public Sprite ClassicalUnSelect;
    public Sprite LocalSelect;
    public Sprite LocalUnSelect;
    public Sprite SerizeSelect;
    public Sprite SerizeUnSelect;
    public Sprite TopicalSelect;
    public Sprite TopicalUnSelect;

    protected override void Start()
    {
        base.Start ();


    }

    protected override void UpdateDirectChildren()
	{
		base.UpdateDirectChildren ();
		UpdateTabItem ();
	}
}
