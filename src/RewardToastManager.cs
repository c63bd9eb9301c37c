/*
 * Builds one toast text from the static toastItem list: a coin or EXP-coin reward reads as
 * '+amount' followed by that type's display name, a car reads as its name, and any other reward
 * type adds nothing. The parts are joined with ', ', so Coin 100 followed by a car gives '+100
 * <coin name>, <car name>'; the list is read but not cleared here.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Tells the player what was just granted: the rewards in toastItem, in one toast.
/// </summary>
public class RewardToastManager
{
    public static List<reItem> toastItem = new List<reItem>();

    public static void RewardToast(GameObject parent)
    {
        List<string> parts = new List<string>();
        foreach (reItem item in toastItem)
        {
            switch (item.type)
            {
                case rewardType.Coin:
                    parts.Add("+" + item.amount + " " + TypeInfoData.datas[BuyInfoModel.TYPE_COIN].TypeName);
                    break;
                case rewardType.EXPCoin:
                    parts.Add("+" + item.amount + " " + TypeInfoData.datas[BuyInfoModel.TYPE_EXPCOIN].TypeName);
                    break;
                case rewardType.Car:
                    parts.Add(CarInfoManager.GetCarInfoById(item.id).CarName);
                    break;
            }
        }
        ToastWidget.Toast(parent, string.Join(", ", parts.ToArray()));
    }
}
