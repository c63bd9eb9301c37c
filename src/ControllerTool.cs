/*
 * Holds the scene-wide ControllerTool instance, which starts the ad and payment SDK on Awake
 * unless the Android debug flag is set. It also turns unlocked car data into a JSON-like string.
 * GetAllCarInfo scans car ids, keeps the unlocked cars and builds one Infos per car from its
 * acceleration level and the comma-joined unlocked paint indexes from GetAllPaintIdByCarId.
 * ListToJson then writes such a list as text. GoodInfo is a serializable record of a good id, shop
 * id and product name, used by the productName array.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public class ControllerTool : MonoBehaviour
{
    //客户端更改此条件  
    public bool isAndroidDebug = false;

    private static ControllerTool mInstance;
    /// <summary>
    /// Set in Awake, so it is null until a ControllerTool has woken, and the last one to wake
    /// replaces any earlier one.
    /// </summary>
    public static ControllerTool Instance
    {
        get
        {
            return mInstance;
        }
    }


    private void Awake()
    {
        mInstance = this;
        if (isAndroidDebug==false)
        {
            Adunion4Unity.Instance.AdandPayInit();
        }
    }

    /// <summary>
    /// Sized to 18 entries by default; a serialized array from the inspector replaces it.
    /// </summary>
    public GoodInfo[] productName = new GoodInfo[18];

    //防止连点
    [HideInInspector]
    public bool CanClick = true;

    /// <summary>
    /// 获取list的所有数据
    /// </summary>
    /// <param name="list"></param>
    /// <returns></returns>
    public static string ListToJson(List<Infos> list)
    {
        if (list == null)
        {
            return "";
        }
        // The first element's type name becomes the jsonName passed on; an empty list passes Infos.
        object o = list.Count > 0 ? list[0] : new Infos();
        return ListToJson(list, o.GetType().Name);
    }
    public static string ListToJson(List<Infos> list, string jsonName)
    {
        StringBuilder Json = new StringBuilder();
        if (string.IsNullOrEmpty(jsonName))
            jsonName = list[0].GetType().Name;
        Json.Append("[");

        if (list.Count > 0)
        {
            for (int i = 0; i < list.Count; i++)
            {
                // Keys come from the Infos type for every element, so each object is written with
                // Infos's properties whatever the element's runtime type.
                PropertyInfo[] properties = new Infos().GetType().GetProperties();
                Json.Append("{");
                for (int j = 0; j < properties.Length; j++)
                {
                    Type type = properties[j].GetValue(list[i], null).GetType();
                    // Only the final property's value is wrapped in quotes and earlier values are
                    // written bare: for properties a, b, c with values 1, 2 and "0,3", the object
                    // becomes {"a":1,"b":2,"c":"0,3"}.
                    if (j == properties.Length - 1)
                    {
                        Json.Append("\"" + properties[j].Name + "\":\"" + string.Format(properties[j].GetValue(list[i], null).ToString(), type) + "\"");
                    }
                    else
                    {
                        Json.Append("\"" + properties[j].Name + "\":" + string.Format(properties[j].GetValue(list[i], null).ToString(), type));
                    }

                    if (j < properties.Length - 1)
                    {
                        Json.Append(",");
                    }
                }
                Json.Append("}");
                // Commas go only between objects, and an empty list skips the loop and yields
                // "[]".
                if (i < list.Count - 1)
                {
                    Json.Append(",");
                }
            }
        }
        Json.Append("]");
        return Json.ToString();
    }

    /// <summary>
    /// 获取所有汽车数据
    /// </summary>
    public static List<Infos> GetAllCarInfo()
    {
        List<Infos> cars = new List<Infos>();
        // Every car id is scanned, and only unlocked cars are exported.
        for (int i = 0; i < CarInfoData.datas.Length; i++)
        {
            if (CarInfoManager.GetCarInfoById(i).IsLocked == false)
            {
                // Each entry carries the car id, its current acceleration level and the string of
                // unlocked paint indexes.
                Infos infos = new Infos(i, CarInfoManager.GetCarInfoById(i).CurrentAcceleLevel, GetAllPaintIdByCarId(i));
                cars.Add(infos);
            }
        }
        return cars;
    }
    /// <summary>
    /// 获取所有车漆数据
    /// </summary>
    /// <param name="carid"></param>
    /// <returns></returns>
    public static string GetAllPaintIdByCarId(int carid)
    {
        // With paints 0 and 2 unlocked the loop builds "0,2,", and the Substring below drops the
        // trailing comma to return "0,2".
        string ids = "";
        for (int i = 0; i < CarInfoManager.GetCarInfoById(carid).PaintArray.Length; i++)
        {
            if (!CarInfoManager.GetCarInfoById(carid).PaintArray[i].IsLocked)
            {
                ids += i.ToString() + ",";
            }
        }
        ids = ids.Substring(0, ids.Length - 1);
        return ids;
    }
}
/// <summary>
/// Serializable so the productName entries can be edited in the Unity inspector.
/// </summary>
[System.Serializable]
public class GoodInfo
{
    public int goodId;
    public int shopId;

    public string productName;
    public GoodInfo(int goodId, int shopId, string productName)
    {
        this.goodId = goodId;
        this.shopId = shopId;

        this.productName = productName;
    }

}
