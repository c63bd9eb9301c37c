/*
 * One button in the car list. Init binds it to a CarView and a CarInfo, and the Update methods
 * then show the car's sprite, name, class icon, performance, lock state, price and selection
 * highlight. A click makes the car current only if it is unlocked, but always has the CarView show
 * it and refresh every button's highlight.
 */
using UnityEngine;

public class CarSelectBtn : MonoBehaviour 
{
	public UISprite carSprite;
	public GameObject lockSprite;
	public UILabel carName;
	public UISprite carClass;
	
	public GameObject priceCoin;//金币购买
	public GameObject priceEXPCoin;//等级币购买
	public GameObject priceVideo;//视频解锁
	public GameObject priceDollar;//美元购买

	public UILabel performance;
	private CarInfo info;
	private CarView carView;

	public GameObject select;

	void Awake () 
	{
		// Clicks on this object go to Btn_Select, which relies on Init having set info and carView
		// first.
		UIEventListener.Get(this.gameObject).onClick = Btn_Select;
	}

	public void Init(CarView view, CarInfo _info)
	{
		carView = view;
		info = _info;
		UpdateInfo();
		UpdateSelect();
	}

	public void UpdateInfo()
	{
		if(info != null)
		{
			carSprite.spriteName = info.CarSpriteName;
			carName.text = info.CarName;
			// Class icon sprite names are "Icon" plus the class name, so the atlas sprites must
			// follow that pattern.
			carClass.spriteName = "Icon" + info.ClassType.ClassTypeName;
			performance.text = string.Empty + CarInfo.GetCarPerformance(info);
			UpdateLock();
			UpdatePrice();
		}
	}

	public void UpdateLock()
	{
		if(info.IsLocked)
		{
			lockSprite.SetActive(true);    
		}
		else
		{
			lockSprite.SetActive(false);
		}
	}

	public void UpdatePrice()
	{
		// All four price badges are hidden first, so at most one is shown; an unlocked car shows
		// none.
		priceCoin.SetActive(false);
		priceDollar.SetActive(false);
		priceEXPCoin.SetActive(false);
		priceVideo.SetActive(false);
		if(info.IsLocked)
		{
			if(info.BuyType == 1)//视频
			{
				priceVideo.SetActive(true);
				// Shows progress as watched over required; VideoTimes 2 with VideoTimesOrEXPCoin 5
				// shows 2/5.
				priceVideo.transform.Find("num").GetComponent<UILabel>().text = info.VideoTimes.ToString() + "/" + info.VideoTimesOrEXPCoin;
			}
			else if(info.BuyType == 2)//等级币
			{
				priceEXPCoin.SetActive(true);
				priceEXPCoin.transform.Find("num").GetComponent<UILabel>().text = string.Empty + info.VideoTimesOrEXPCoin;
			}
			else
			{
				if(info.BuyShopInfo.PharseType.Id == TypeInfoData.T_RMB)
				{
					priceDollar.SetActive(true);
					// Real-money prices are divided by 100 for display, so PharseCurrency 199
					// shows 1.99.
					priceDollar.transform.Find("num").GetComponent<UILabel>().text = string.Empty + (info.BuyShopInfo.PharseCurrency / 100f);
				}
				else
				{
					priceCoin.SetActive(true);
					priceCoin.transform.Find("num").GetComponent<UILabel>().text = string.Empty + info.BuyShopInfo.PharseCurrency;
				}
			}
		}
	}

	public void UpdateSelect()
	{
		// This is a reference comparison, so the highlight shows only when the manager returns
		// this very CarInfo object.
		if(CarInfoManager.GetCurrentCarInfo() == info)
		{
			select.SetActive(true);
		}
		else
		{
			select.SetActive(false);
		}
	}

	public void Btn_Select(GameObject go)
	{
		AudioManager.instance.PlayButtonOnClick();
		// Locked cars can still be previewed; only the change of current car is skipped.
		if(!info.IsLocked)
		{
			CarInfoManager.ChangeCarById(info.Id);
		}
		carView.SetSelectId(info.Id);
		carView.UpdateCar(info);
		carView.UpdateAllSelect();
	}
}
