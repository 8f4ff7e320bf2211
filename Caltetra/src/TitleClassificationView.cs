/*
 * Builds the row of category titles from data the ClassificationPresenter loads. It keeps static
 * lookups from category name to id and of ids in first-seen order, shared by every instance.
 * OnResume starts or repeats the load when the view has no title children yet, and otherwise
 * reselects the current tab; it runs on enable and on each network status change while the object
 * is active. OnDataLoaded creates one title per category, records new names and ids, broadcasts
 * the id list and relayouts.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class TitleClassificationView : BaseView<ClassificationContract.Presenter>, IView<ClassificationContract.Presenter>, ClassificationContract.View
{
    /// <summary>
    /// Ids in order of first arrival, with duplicates skipped; being static, the list persists and
    /// grows across loads and instances.
    /// </summary>
    public static List<int> titleIndex = new List<int>();
    [HideInInspector]
    public static Dictionary<string, int> titleTable;

    protected GameObject mErrorPage;
    private NetWorkStatusChecker mNetWorkStatusChecker;
    private ClassificationTabLayout mClassificationTabLayout;

    protected void Start()
    {
        // OnEnable runs before Start, so OnResume has usually done this lookup already, and the
        // null check prevents a second subscription.
        if (mNetWorkStatusChecker == null)
        {
            if (GameObject.Find("RunTime") && GameObject.Find("RunTime").GetComponent<NetWorkStatusChecker>())
            {
                mNetWorkStatusChecker = GameObject.Find("RunTime").GetComponent<NetWorkStatusChecker>();
                RegisterEvent();
            }
            else
            {
                Debug.LogError("Can Not Find NetWorkStatusChecker");
            }
        }

        if (mClassificationTabLayout == null)
        {
            mClassificationTabLayout = GetComponent<ClassificationTabLayout>();
            if (mClassificationTabLayout == null)
            {
                Debug.LogError("Can Not Find Component ClassificationTabLayout");
            }
        }

        // Created once for all instances and never cleared here.
        if (titleTable == null)
        {
            titleTable = new Dictionary<string, int>();
        }
    }

    private void RegisterEvent()
    {
        mNetWorkStatusChecker.netWorkStatusEventHandler += NetWorkStatusChange;
    }

    private void UnRegisterEvent()
    {
        if (mNetWorkStatusChecker != null)
        {
            mNetWorkStatusChecker.netWorkStatusEventHandler -= NetWorkStatusChange;
        }
    }

    /// <summary>
    /// Status changes refresh the view only while its own active flag is set.
    /// </summary>
    private void NetWorkStatusChange(object sender, NetWorkStatusEventArgs e)
    {
        if (gameObject.activeSelf)
        {
            OnResume();
        }
    }

    protected override void OnEnable()
    {
        base.OnEnable();
        OnResume();
    }

    public override void OnResume()
    {
        if (mNetWorkStatusChecker == null)
        {
            if (GameObject.Find("RunTime") && GameObject.Find("RunTime").GetComponent<NetWorkStatusChecker>())
            {
                mNetWorkStatusChecker = GameObject.Find("RunTime").GetComponent<NetWorkStatusChecker>();
                RegisterEvent();
            }
            else
            {
                Debug.LogError("Can Not Find NetWorkStatusChecker");
            }
        }

        // No children means no titles were built yet. The first call only constructs the
        // presenter; later calls clear its isLoading flag and load again.
        if (transform.childCount == 0)
        {
            if (mPresenter == null)
            {
                mPresenter = new ClassificationPresenter(this);                
            }
            else
            {
                ((ClassificationPresenter)mPresenter).isLoading = false;
                mPresenter.LoadData();
            }
        }
        else
        {
            if (mClassificationTabLayout == null)
            {
                mClassificationTabLayout = GetComponent<ClassificationTabLayout>();
                if (mClassificationTabLayout == null)
                {
                    Debug.LogError("Can Not Find Component ClassificationTabLayout");
                }
            }
            // With titles present, reapplying the stored selection refreshes the selected tab
            // instead of reloading.
            mClassificationTabLayout.SetSelect(mClassificationTabLayout.mSelectIndex);
        }
    }

    public void OnDataLoaded(List<caltetra.VRCategoryInfo> items)
    {
        for (int i = 0; i < items.Count; i++)
        {
            GameObject item = UIResourceLoader.getTypeImage(UIResourceType.ClassicalTitle);
            if (item != null)
            {
                item.GetComponentInChildren<UnityEngine.UI.Text>().text = items[i].sName;
                item.transform.SetParent(transform);
                item.transform.localPosition = Vector3.zero;
                item.transform.localEulerAngles = Vector3.zero;
                item.transform.localScale = Vector3.one;
                // A repeated name keeps its first id, but a title object is still created for it.
                if (!titleTable.ContainsKey(items[i].sName))
                {
                    titleTable.Add(items[i].sName, items[i].iId);
                }

                if (!titleIndex.Contains(items[i].iId))
                {
                    titleIndex.Add(items[i].iId);
                }
            }
        }

        // Listeners receive the whole accumulated id list, not only the ids from this load.
        EventManager.Send(PCBrowserEventType.OnVRClassificationTitleCreate, titleIndex);

        GetComponent<UILayout>().Relayout();
    }

    protected override void OnDestroy()
    {
        // Unsubscribes so the checker stops calling into a destroyed view.
        UnRegisterEvent();
    } 
}
