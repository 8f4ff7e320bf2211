/*
 * Computes a point at a fixed distance along a target's facing direction, at a fixed height.
 */
using UnityEngine;

public static class UIUtil
{
    /// <summary>
    /// 获取距离某一个目标物体固定长度的点
    /// </summary>
    /// <param name="targetTranform"></param>
    /// <param name="fixY">UIpanel的高度</param>
    /// <param name="fixDistince">固定长度</param>
    public static Vector3 GetFixDistinceByTarget(Transform targetTranform, float fixDistince, float fixY)
    {
        Vector3 UIpanelPosition = Vector3.zero;
        //水平条件系数
        float factor = 1;

        if (targetTranform.forward.x > 0)
        {
            factor = 1;
        }
        else
        {
            factor = -1;
        }
        UIpanelPosition.y = fixY;
        //永远使panel在头部的z方向的前出现
        UIpanelPosition.z = targetTranform.transform.position.z + targetTranform.transform.forward.z * fixDistince;
        // The x offset takes its sign from forward.x and its size from sqrt(1 - forward.z²), which
        // equals |forward.x| when forward is level. Example: position (1, y, 3), forward (0.6, 0,
        // 0.8) and distance 2 give x 2.2 and z 4.6, with y set to fixY.
        UIpanelPosition.x = targetTranform.transform.position.x + factor * Mathf.Sqrt(1 - targetTranform.forward.z * targetTranform.forward.z) * fixDistince;

        return UIpanelPosition;
    }
}
