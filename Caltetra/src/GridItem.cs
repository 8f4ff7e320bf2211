/*
 * Child whose expandRow and expandColumn set how many GridPanel cells it spans.
 */
using UnityEngine;
using UnityEngine.UI;

public class GridItem : UILayout
{
	public int expandRow = 1;
	public int expandColumn = 1;

	protected override void Awake()
	{
		base.Awake ();
	}

}
