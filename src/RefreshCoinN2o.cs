/*
 * Every three seconds, once GameSettings has loaded, formats both coin counts into their labels
 * with one shared format string.
 */
using UnityEngine;

public class RefreshCoinN2o : MonoBehaviour {

	public UILabel coinLabel;
	public UILabel expCoinLabel;
	public string stringFromat;
	public int giftId;
	public GameObject objGift;

	void Start ()
	{
		InvokeRepeating("updateCoinN2o", 0, 3);
	}

	void updateCoinN2o()
	{
		if(GameSettings.isLoaded)
		{
			if(coinLabel != null)
				coinLabel.text = string.Format(stringFromat, GameSettings.CountCoin);
			
			if(expCoinLabel != null)
				expCoinLabel.text = string.Format(stringFromat, GameSettings.CountEXPCoin);
			
			if(objGift != null)
			{
				// Gift object is hidden only after its shop entry reports it got.
				if(!ShopInfoData.datas[giftId].IsGot)
					return;
				objGift.SetActive(false);
			}
		}
	}
}
