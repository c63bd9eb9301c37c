/*
 * Holds separate sets of four layout numbers for iPad and iPhone. Unity serializes them and lets
 * them be edited in the inspector.
 */
using UnityEngine;

[System.Serializable]
public class LevelPosition
{
    [Header("Ipad数据")]
    public float Ipad_x = -720f;
    public float Ipad_addx = 720f;
    public float Ipad_y = 80f;
    public float Ipad_suby = 290f;

    [Header("Iphone数据")]
    public float Iphone_x = -558f;
    public float Iphone_addx = 580f;
    public float Iphone_y = 80f;
    public float Iphone_suby = 350f;
}
