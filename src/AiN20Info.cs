/*
 * Groups AI boost tuning values in a serializable class so Unity saves them and shows them in the
 * inspector under these Header labels. The class holds data only.
 */
using UnityEngine;

[System.Serializable]
public class AiN20Info
{
    [Header("落后多少米开始加速")]
    public float behindDistance = 50f;
    [Header("冷却时间")]
    public float coolTime = 5f;
    /// <summary>
    /// Minimum and maximum boost times bound a range, so keep the minimum at or below the maximum.
    /// </summary>
    [Header("最小加速时间")]
    public float minN20Time = 5f;
    [Header("最大加速时间")]
    public float maxN20Time = 8f;
    [Header("距离终点多少米不给加速")]
    public float endDistance = 50f;
    [Header("加速的最大速度值")]
    public float addMaxSpeed = 80f;
    [Header("加速的速度值")]
    public float addSpeed = 10f;

    [Header("超过玩家车辆多少米停止加速")]
    public float stopN20Disance = 5f;


}
