using System;
using UnityEngine;
using System.Collections.Generic;

#if UNITY_ANDROID && UNITY_EDITOR
using UnityEditor;
#endif

public class ShopInfoManager
{
	public enum ShopType
	{
		SHOP_COIN = 0,
		SHOP_N2O = 1,
		SHOP_CAR = 2,
		SHOP_URD = 3,
		SHOP_PNT = 4,
		SHOP_CPT = 5,
		SHOP_TKT = 6,
		SHOP_GIFT = 7,
		SHOP_HIDE = 8,
	}

	public static int savedPayWay;

	private static Dictionary<string, List<ShopInfo>> mShopInfoDictionary = new Dictionary<string, List<ShopInfo>>();
	
	/// <summary>
	/// 在程序开始时调用，检查并准备支付方式
	/// </summary>
	public static void Init()
	{
		// 保存原来的支付方案ID，以便在短信冷却结束时恢复
		savedPayWay = Payment.CurrentPayWay;

		if (Payment.NeedChangePayWay())
		{
			if (GameSettings.IsFirstGame == 1)
			{
				if (Payment.Is3rdApplicationExists() && Payment.current3rdPayID != 1024)
				{
					GameSettings.PayWay = 1;
				}
				else
				{
					GameSettings.PayWay = 0;
				}
			}

			if (GameSettings.PayWay == 1)
			{
				Payment.SetActivePlugin(Payment.current3rdPayID);
			}
		}
		else if (Payment.SMSPayDisabled != 0 && Payment.current3rdPayID == 512)
		{
			Payment.SetActivePlugin(Payment.current3rdPayID);
		}

		PreparePayChannel();
	}

	private static void PrepareShopInfoDictionary()
	{
		mShopInfoDictionary.Clear();
		int i = 0;
		string type = ShopType.SHOP_COIN.ToString();
		List<ShopInfo> list = new List<ShopInfo>();
		int count = Math.Min(77, ShopInfoData.datas.Length);

		for (; i < count; ++i)
		{
			if (type != ShopInfoData.datas[i].ShopType)
			{
				mShopInfoDictionary.Add(type, list);
				type = ShopInfoData.datas[i].ShopType;
				list = new List<ShopInfo>();
			}
			list.Add(ShopInfoData.datas[i]);
			if (i == count - 1)
			{
				mShopInfoDictionary.Add(type, list);
			}
		}
	}

	public static List<ShopInfo> GetShopInfoByShopType(string type)
	{
		if (mShopInfoDictionary.ContainsKey(type))
		{
			return mShopInfoDictionary[type];
		}
		return new List<ShopInfo>();
	}

	/// <summary>
	/// 智能选择所需物
	/// </summary>
	/// <param name="type"></param>
	/// <param name="lackCurrency"></param>
	public static ShopInfo GetSuitedShopInfo(string type, int lackCurrency)
	{
		if (lackCurrency <= 0)
		{
			return null;
		}

		List<ShopInfo> sList = GetShopInfoByShopType(type);
		ShopInfo last = sList[sList.Count - 1];

		for (int i = 0; i < sList.Count; ++i)
		{
			if (sList[i].GoodAmountOrId >= lackCurrency)
			{
				return sList[i];
			}
		}

		// 特殊的获取币，否则找不到是空
		if (type == ShopInfoManager.ShopType.SHOP_COIN.ToString())
		{
			return last;
		}
		return null;
	}

	private static ShopInfo[] saveShopInfo;

	public static void RestorePayChannel()
	{
		if (saveShopInfo != null)
		{
			ShopInfoData.datas = saveShopInfo;
			PrepareShopInfoDictionary();
		}
	}

	public static void PreparePayChannel()
	{
		saveShopInfo = ShopInfoData.datas;
		switch (Payment.CurrentPayWay)
		{
			case 1:
				ShopInfoData.datas = ShopInfoMMData.datas;
				break;
			case 64:
				ShopInfoData.datas = ShopInfoQHData.datas;
				break;
			case 1073741824:
				ShopInfoData.datas = ShopInfoIOSData.datas;
				break;
			case 256:
				UMengConstant.CheckFirstIntoAlipay();
				ShopInfoData.datas = ShopInfoAXData.datas;
				break;
			case 512:
				UMengConstant.CheckFirstIntoWX();
				ShopInfoData.datas = ShopInfoAXData.datas;
				break;
			case 1024:
				ShopInfoData.datas = ShopInfoMIData.datas;
				break;
			case 524288:
				ShopInfoData.datas = ShopInfoINData.datas;
				break;
		}
		PrepareShopInfoDictionary();
	}

	public static void OnSMSPayDisabledChanged()
	{
		if (Payment.current3rdPayID == 512)
		{
			if (Payment.SMSPayDisabled != 0)
			{
				Payment.SetActivePlugin(Payment.current3rdPayID);
				PreparePayChannel();
			}
			else
			{
				Payment.SetActivePlugin(savedPayWay);

				if (Payment.current3rdPayID == 1024)
				{
					RestorePayChannel();
				}

			}
		}
	}
}
