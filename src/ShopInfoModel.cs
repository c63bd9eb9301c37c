/*
 * Holds a static, initially empty map from strings to ShopInfo arrays.
 */
using System.Collections.Generic;

public class ShopInfoModel
{
	private static Dictionary<string, ShopInfo[]> shopInfoDictionary = new Dictionary<string, ShopInfo[]>();
}
