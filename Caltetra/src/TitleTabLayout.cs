/*
 * After the base refresh, places each tab at a fixed itemWidth with equal gaps so the strip fills
 * the RectTransform width. It also pushes the normal, highlight and selected colours into every
 * TabItem.
 */
using UnityEngine;
using UnityEngine.UI;



[RequireComponent(typeof(Image))]
public class TitleTabLayout : TabLayout {


    protected override void UpdateDirectChildren()
    {
        base.UpdateDirectChildren();

        float devider = 0.0f;
        if (directChildern.Count <= 1)
        {
            devider = 0.0f;
        }
        else
        {
            // With one tab or none there is no gap. Otherwise, width 300 and 2 tabs of 100 give a
            // gap of 100.
            devider = (RectTrans.rect.width - directChildern.Count * itemWidth) / (directChildern.Count - 1);
        }
        for (int i = 0; i < directChildern.Count; i++)
        {
            directChildern[i].position = new Vector3(i * (devider + itemWidth), 0.0f, 0.0f);
            directChildern[i].width = itemWidth;
            directChildern[i].height = RectTrans.rect.height;
        }
        foreach (UIItem item in directChildern)
        {
            TabItem ti = item.GetComponent<TabItem>();
            ti.NormalColor = normalColor;
            ti.HighlightColor = highlightColor;
            ti.SelectedColor = selectedColor;
        }
    }
}
