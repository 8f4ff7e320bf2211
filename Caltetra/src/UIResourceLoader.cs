/*
 * Maps each UIResourceType to a prefab loaded from Resources and hands out new instances through
 * static methods. Init, run from Awake, rebuilds both tables and looks up the GameObjectPool on a
 * scene object named ObjectPool; until it has run, getTypeImage and RecycleGameObject have nothing
 * to work with. Because the fields are static, every instance shares them, and the last Init to
 * run replaces the tables.
 */
using UnityEngine;
using System.Collections;

public class UIResourceLoader : MonoBehaviour
{
    private static Hashtable resTable;
    /// <summary>
    /// Uses the same keys as resTable, holding each prefab's name without its folder.
    /// </summary>
    private static Hashtable prefabNameTable;
    private static GameObjectPool mGameObjectPoolInstance;

    void Awake()
    {
        Init();
    }

    public void Init()
    {
        // Each call builds fresh tables, so running Init again avoids Hashtable.Add's
        // duplicate-key exception; any Add below would throw if a type were listed twice.
        resTable = new Hashtable();
        prefabNameTable = new Hashtable();

        // 视频元素
        resTable.Add(UIResourceType.VideoItem, Resources.Load<GameObject>("UI/StandardVideoImage"));
        prefabNameTable.Add(UIResourceType.VideoItem, "StandardVideoImage");
        resTable.Add(UIResourceType.VideoLocalItem, Resources.Load<GameObject>("UI/StandardLocalVideoImage"));
        prefabNameTable.Add(UIResourceType.VideoLocalItem, "StandardLocalVideoImage");

        // 专题元素
        resTable.Add(UIResourceType.TopicItem, Resources.Load<GameObject>("UI/SpecialTopicVideoImage"));
        prefabNameTable.Add(UIResourceType.TopicItem, "SpecialTopicVideoImage");

        // 表头
        resTable.Add(UIResourceType.ClassicalTitle, Resources.Load<GameObject>("UI/ClassicalTitle"));
        prefabNameTable.Add(UIResourceType.ClassicalTitle, "ClassicalTitle");
        resTable.Add(UIResourceType.TopicHeader, Resources.Load<GameObject>("UI/TopicHeader"));
        prefabNameTable.Add(UIResourceType.TopicHeader, "TopicHeader");

        // 界面
        resTable.Add(UIResourceType.ClassificationchildPanel, Resources.Load<GameObject>("UI/ClassificationchildPanel"));
        prefabNameTable.Add(UIResourceType.ClassificationchildPanel, "ClassificationchildPanel");
        resTable.Add(UIResourceType.EmptyPage, Resources.Load<GameObject>("UI/Empty"));
        prefabNameTable.Add(UIResourceType.EmptyPage, "Empty");
        resTable.Add(UIResourceType.VideoDetail, Resources.Load<GameObject>("UIPanel/VideoDetail"));
        prefabNameTable.Add(UIResourceType.VideoDetail, "VideoDetail");
        resTable.Add(UIResourceType.TopicDetail, Resources.Load<GameObject>("UIPanel/TopicDetail"));
        prefabNameTable.Add(UIResourceType.TopicDetail, "TopicDetail");
        resTable.Add(UIResourceType.LocalFilePanel, Resources.Load<GameObject>("UIPanel/LocalFilePanel"));
        prefabNameTable.Add(UIResourceType.LocalFilePanel, "LocalFilePanel");

        // 本地资源元素
        resTable.Add(UIResourceType.LocalFileTypeFileItem, Resources.Load<GameObject>("UI/LocalFileTypeFileItem"));
        prefabNameTable.Add(UIResourceType.LocalFileTypeFileItem, "LocalFileTypeFileItem");
        resTable.Add(UIResourceType.LocalFileTypeDirItem, Resources.Load<GameObject>("UI/LocalFileTypeDirItem"));
        prefabNameTable.Add(UIResourceType.LocalFileTypeDirItem, "LocalFileTypeDirItem");
        resTable.Add(UIResourceType.LocalFileTypeDiskItem, Resources.Load<GameObject>("UI/LocalFileTypeDiskItem"));
        prefabNameTable.Add(UIResourceType.LocalFileTypeDiskItem, "LocalFileTypeDiskItem");

        // The pool is assigned only when both the object and its component exist; otherwise the
        // earlier static value is kept, which is null at first.
        if (GameObject.Find("ObjectPool") && GameObject.Find("ObjectPool").GetComponent<GameObjectPool>())
        {
            mGameObjectPoolInstance = GameObject.Find("ObjectPool").GetComponent<GameObjectPool>();
        }
    }

    public static GameObject getTypeImage(UIResourceType type)
    {
        // Instantiate makes a new copy of the stored prefab on each call. A type missing from the
        // table, or a prefab that failed to load, yields null, which Instantiate rejects.
        return Instantiate((GameObject)(resTable[type]));
    }

    public static void RecycleGameObject(GameObject obj)
    {
        mGameObjectPoolInstance.Recycle(obj);
    }
}
