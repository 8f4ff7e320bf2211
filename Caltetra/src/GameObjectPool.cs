using UnityEngine;

/// <summary>
/// Sits on "ObjectPool". Recycled objects are parked there, inactive, instead of being destroyed.
/// </summary>
public class GameObjectPool : MonoBehaviour
{
    public void Recycle(GameObject obj)
    {
        obj.SetActive(false);
        obj.transform.SetParent(transform);
    }
}
