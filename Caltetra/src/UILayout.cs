/*
 * Container UIItem that keeps a list of its direct UIItem children and passes layout on to them.
 * Awake builds the list. Relayout rebuilds it, runs the base layout for this item and then
 * relayouts each child, so a parent is laid out before its children. Subclasses override
 * UpdateDirectChildren to place children once the list is rebuilt.
 */
using System.Collections.Generic;
using UnityEngine;

public class UILayout : UIItem {

	protected List<UIItem> directChildern;

    protected override void Awake()
    {
		base.Awake ();
        directChildern = new List<UIItem>();
        UpdateDirectChildren();
    }

	protected virtual void Start()
    {
        base.Relayout();
	}

	protected virtual void UpdateDirectChildren() {
        // GetComponentsInChildren searches the whole subtree, including this object, so the parent
        // check keeps only immediate children.
        UIItem[] childern = GetComponentsInChildren<UIItem>();
        if(directChildern == null) {
            directChildern = new List<UIItem>();
        } else {
            directChildern.Clear();
        }
        foreach(UIItem child in childern) {
            if(child.transform.parent == transform) {
                directChildern.Add(child);
            }
        }
    }

	public override void Relayout() {
        UpdateDirectChildren();
		base.Relayout ();
        RelayoutChildren();
    }

    public virtual void RelayoutChildren()
    {
        foreach (UIItem child in directChildern)
        {
            child.Relayout();
        }
    }

	/// <summary>
	/// The object is reparented in any case, but it is listed only if it carries a UIItem.
	/// </summary>
	public void AddChild(GameObject child) {
        Logger.Log("add child size is " + directChildern.Count);
        child.transform.parent = transform;
        UIItem item = child.GetComponent<UIItem>();
        if(item != null) {
            directChildern.Add(item);
        }
	}

    public void AddChildren(List<GameObject> children) {
        foreach(GameObject c in children) {
			if(c.transform.parent == transform && c.GetComponent<UIItem>() != null)
			{
				// Objects parented elsewhere or with no UIItem are skipped.
				directChildern.Add(c.GetComponent<UIItem>()); 
			}
        }
    }

    public void RemoveChild(UIItem item) {
        // The object is detached to the scene root, not destroyed.
        item.transform.SetParent(null);
        directChildern.Remove(item);
    }

    public void DestroyChildren() {
        foreach(UIItem item in directChildern) {
            item.transform.SetParent(null);
            Object.Destroy(item.gameObject);
        }
        directChildern.Clear();
        Resources.UnloadUnusedAssets();
    }
}
