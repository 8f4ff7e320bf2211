/*
 * Arranges direct children in a rowCount by columnCount grid inside the padding, filling cells row
 * by row from the top left. A bool array records the cells that are taken. A GridItem child
 * reserves every cell its span covers, and later children skip ahead to the next free cell. Once
 * no free cell is left, the remaining children are not moved.
 */
using UnityEngine;

public class GridPanel : UILayout {

	public float rowDevider = 0.0f;
	public float columnDevider = 0.0f;
	public int rowCount = 2;
	public int columnCount = 2;

	// Use this for initialization
	protected override void Start () {
		base.Start ();
	}

    protected override void UpdateDirectChildren()
    {
        base.UpdateDirectChildren();
        bool[] state = new bool[columnCount*rowCount];
        // Example: width 420, padding 10 on each side, columnDevider 20 and 2 columns give
        // (420-20+20)/2-20 = 190, so two cells plus one gap fill the inner 400.
        float itemWidth = (RectTrans.rect.width - padding.left - padding.right + columnDevider) / columnCount - columnDevider;
        float itemHeight = (RectTrans.rect.height - padding.top - padding.bottom + rowDevider) / rowCount - rowDevider;
        for(int i = 0, j = 0; i < directChildern.Count; i ++) {
            while(state[j]) {
                j ++;
                if(j >= state.Length) {
                    return;
                }
            }
            int row = j / columnCount;
            int column = j % columnCount;
            float posX = padding.left + column*(itemWidth + columnDevider);
            // posY is the cell's top edge, measured up from the bottom of the rect. The item's
            // position is then set to its bottom-left corner.
            float posY = RectTrans.rect.height - (padding.top + row*(itemHeight + rowDevider));
            float bottomY = 0.0f, rightX = 0.0f;
            GridItem gridItem = directChildern[i] as GridItem;
            if(gridItem != null) {
                bottomY = posY - itemHeight - (gridItem.expandRow - 1)*(itemHeight + rowDevider);
                rightX = posX + itemWidth + (gridItem.expandColumn - 1)*(itemWidth + columnDevider);
                gridItem.position = new Vector3(posX, bottomY, gridItem.position.z);
                gridItem.width = rightX - posX;
                gridItem.height = posY - bottomY;
                for(int rowOffset = 0; rowOffset < gridItem.expandRow; rowOffset ++) {
                    for(int columnOffset = 0; columnOffset < gridItem.expandColumn; columnOffset ++) {
                        // Marks every covered cell as used; the part of a span past the last row or
                        // column covers no cell.
                        if(rowOffset + row < rowCount && columnOffset + column < columnCount) {
                            state[columnOffset + column + (rowOffset + row)*columnCount] = true;
                        }
                    }
                }
            } else {
                bottomY = posY - itemHeight;
                rightX = posX + itemWidth;
                state[column + row*columnCount] = true;
            }
        }
    }

	public override void Relayout () {		
		base.Relayout ();                
	}
}
