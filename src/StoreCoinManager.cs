/*
 * Runs a shop panel with a coin section and a gift-bag section. It sends purchases to BuyInfoModel
 * or to the gift popup, and it runs a two-step free-coin video reward with a cooldown. The video
 * step and the cooldown end time live in fields that the index and date setters copy to
 * PlayerPrefs, and Awake loads them back. A watched step-1 video pays 1000 coins and moves to step
 * 2. A watched step-2 video pays 3000, wraps back to step 1 and starts the cooldown. Update
 * refreshes the timer label, and UpdateVideoTimeAndButton decides which button is visible and
 * whether the video button is enabled.
 */
using System;
using UnityEngine;

public class StoreCoinManager : MonoBehaviour
{
    /// <summary>
    /// Set by Init and passed as the interface id to every BuyInfoModel.Buy call. CreateShop also
    /// sets the panel depth to 0 when this is 2.
    /// </summary>
    [Header("哪个界面 12主界面，2车库，3段位，4关卡")]
    private int interFaceID;
    public GameObject coinShop;
    public GameObject bagShop;
    public UILabel CoolTime;
    public UIButton VideoButton;
    public GameObject Button_1;
    public GameObject Button_2;
    public GameObject Button_1_hide;
    public GameObject Button_2_hide;
    public GameObject adfree;
    /// <summary>
    /// Holds the cooldown end time as DateTime.ToString text. An empty string means no cooldown was
    /// ever started, and CheckTime treats that as ready.
    /// </summary>
    private string CoinDate;
    /// <summary>
    /// The current free-video step. Awake reloads it from the "saveindex" key, which also defaults
    /// to 1.
    /// </summary>
    private int CoinIndex = 1;
    private showType type;
    /// <summary>
    /// While the component is enabled this delegate includes updateADfreeBtn, so invoking it hides
    /// the adfree object.
    /// </summary>
    public Action updateBag;
    /// <summary>
    /// The setter writes through to PlayerPrefs so the step survives a restart. The getter reads
    /// only the field.
    /// </summary>
    public int index
    {
        get
        {
            return this.CoinIndex;
        }
        set
        {
            this.CoinIndex = value;
            PlayerPrefs.SetInt("saveindex", this.CoinIndex);
        }
    }

    /// <summary>
    /// Assigned in Awake, so the last StoreCoinManager to wake replaces any earlier one.
    /// </summary>
    public static StoreCoinManager instance { get; private set; }

    /// <summary>
    /// Mirrors CoinDate to the "savedata" key whenever it is set.
    /// </summary>
    public string date
    {
        get
        {
            return this.CoinDate;
        }
        set
        {
            this.CoinDate = value;
            PlayerPrefs.SetString("savedata", this.CoinDate);
        }
    }

    private void Awake()
    {
        // Loads the saved step and end time and lays out the buttons before the instance becomes
        // reachable through the static property.
        this.InitFreeCoin();
        StoreCoinManager.instance = this;
    }

    private void OnEnable()
    {
        this.updateBag += new Action(this.updateADfreeBtn);
    }

    private void OnDisable()
    {
        // Removing a new delegate for the same method and target removes the handler added in
        // OnEnable, so repeated enable/disable cycles don't stack handlers.
        this.updateBag -= new Action(this.updateADfreeBtn);
    }

    /// <summary>
    /// Stores the type and the interface id first, because the BuyCoin methods read interFaceID
    /// later.
    /// </summary>
    public void Init(showType ty, int faceId)
    {
        this.type = ty;
        this.interFaceID = faceId;
        this.ShowShopByType(ty);
    }

    public void ShowBagShop()
    {
        this.ShowShopByType(showType.giftBag);
    }

    public void ShowCoinShop()
    {
        this.ShowShopByType(showType.coin);
    }

    public void ShowShopByType(showType ty)
    {
        // The none value leaves both sections in whatever state they already have.
        switch (ty)
        {
            case showType.coin:
                this.bagShop.SetActive(false);
                this.coinShop.SetActive(true);
                break;
            case showType.giftBag:
                this.bagShop.SetActive(true);
                this.coinShop.SetActive(false);
                break;
            default:
                break;
        }
    }

    private void InitFreeCoin()
    {
        this.CoinIndex = PlayerPrefs.GetInt("saveindex", 1);
        this.CoinDate = PlayerPrefs.GetString("savedata", "");
        this.UpdateVideoTimeAndButton();
    }

    /// <summary>
    /// Each BuyBag_ method opens the gift popup with its own number (1, 2 or 3) and no callback.
    /// </summary>
    public void BuyBag_73()
    {
        if (ControllerTool.Instance.isAndroidDebug)
        {
        }
        GiftShowManager.instance.ShowGiftPopup(1, null);

    }

    public void BuyBag_74()
    {
        if (ControllerTool.Instance.isAndroidDebug)
        {
        }
        GiftShowManager.instance.ShowGiftPopup(2, null);

    }

    public void BuyBag_75()
    {
        if (ControllerTool.Instance.isAndroidDebug)
        {
        }
        GiftShowManager.instance.ShowGiftPopup(3, null);
    }

    public void updateADfreeBtn()
    {
        this.adfree.SetActive(false);
    }

    public void BuyCoin_1()
    {
        // Buys entry 0 of the SHOP_COIN list, and BuyCoin_2 and BuyCoin_3 take entries 1 and 2, so
        // that list needs at least three entries. BuySuccess is the success callback.
        BuyInfoModel.Buy(ShopInfoManager.GetShopInfoByShopType(ShopInfoManager.ShopType.SHOP_COIN.ToString())[0].BuyInfo, this.interFaceID, 9999, null, new Constant.VoidStringDelegate(this.BuySuccess), null, false);
    }

    public void BuyCoin_2()
    {
        BuyInfoModel.Buy(ShopInfoManager.GetShopInfoByShopType(ShopInfoManager.ShopType.SHOP_COIN.ToString())[1].BuyInfo, this.interFaceID, 9999, null, new Constant.VoidStringDelegate(this.BuySuccess), null, false);
    }

    public void BuyCoin_3()
    {
        BuyInfoModel.Buy(ShopInfoManager.GetShopInfoByShopType(ShopInfoManager.ShopType.SHOP_COIN.ToString())[2].BuyInfo, this.interFaceID, 9999, null, new Constant.VoidStringDelegate(this.BuySuccess), null, false);
    }

    public void BuySuccess(string msg)
    {
        // The message is ignored; only the title-bar values are refreshed.
        NewTitleBarInfoWidget.UpdateDataAfterGetReward();
    }

    public void WatchVideoCoin()
    {
        // Step 1 uses VideoAd03 with ReWard1 and step 2 uses VideoAd04 with ReWard2, each after
        // its own analytics events. Any other index shows nothing.
        if (this.index == 1)
        {
            GMGSDK.SendStreamEvent("goldstore_freevideo1", null, false);
            GMGSDK.sendFBEvent("goldstore_freevideo1");
            AdTool.ShowAdAndVideo(AdTool.AdShowType.VideoAd03, 9999, new Action<bool, PushType, AdPlayResultCode, int>(this.ReWard1));
        }
        else if (this.index == 2)
        {
            GMGSDK.SendStreamEvent("goldstore_freevideo2", null, false);
            GMGSDK.sendFBEvent("goldstore_freevideo2");
            AdTool.ShowAdAndVideo(AdTool.AdShowType.VideoAd04, 9999, new Action<bool, PushType, AdPlayResultCode, int>(this.ReWard2));
        }
    }

    public void ReWard1(bool isWatched, PushType type, AdPlayResultCode code, int ss)
    {
        // A video that was not watched changes nothing. Trace: at index 1 GetRewards pays 1000 and
        // index becomes 2. At index 2 it pays 3000, index becomes 3 and then wraps to 1, and
        // ResetTime starts the cooldown.
        if (isWatched)
        {
            this.GetRewards();
            this.index = this.CoinIndex + 1;
            if (this.index > 2)
            {
                this.index = 1;
                this.ResetTime();
            }
            this.UpdateVideoTimeAndButton();
        }
    }

    public void ReWard2(bool isWatched, PushType type, AdPlayResultCode code, int ss)
    {
        // Same steps as ReWard1; the two differ only in which ad they are attached to.
        if (isWatched)
        {
            this.GetRewards();
            this.index = this.CoinIndex + 1;
            if (this.index > 2)
            {
                this.index = 1;
                this.ResetTime();
            }
            this.UpdateVideoTimeAndButton();
        }
    }

    private void Update()
    {
        // Only the label is updated every frame. The buttons change only through
        // UpdateVideoTimeAndButton, which also runs here when the cooldown ended unseen (while the
        // app was away), so the video is not left disabled.
        if (this.CheckTime())
        {
            this.CoolTime.text = "Free";
            if (!this.VideoButton.enabled)
            {
                this.UpdateVideoTimeAndButton();
            }
        }
        else
        {
            this.CoolTime.text = this.GetCoolTime();
        }
    }

    /// <summary>
    /// First shows the button for the current step and hides both placeholders. If the cooldown is
    /// still running, it disables the video button, hides both step buttons and shows both
    /// placeholders. Only Button_1_hide is null-checked, so Button_2_hide must be assigned whenever
    /// Button_1_hide is.
    /// </summary>
    private void UpdateVideoTimeAndButton()
    {
        if (this.index == 1)
        {
            this.Button_1.SetActive(true);
            this.Button_2.SetActive(false);

            if (this.Button_1_hide != null)
            {
                this.Button_1_hide.SetActive(false);
                this.Button_2_hide.SetActive(false);
            }
        }
        else
        {
            this.Button_1.SetActive(false);
            this.Button_2.SetActive(true);

            if (this.Button_1_hide != null)
            {
                this.Button_1_hide.SetActive(false);
                this.Button_2_hide.SetActive(false);
            }
        }

        if (this.CheckTime())
        {
            // When ready, the step's button stays visible and the method returns before the
            // cooldown branch.
            this.VideoButton.enabled = true;
            return;
        }

        this.VideoButton.enabled = false;
        this.Button_1.SetActive(false);
        this.Button_2.SetActive(false);

        if (this.Button_1_hide != null)
        {
            this.Button_1_hide.SetActive(true);
            this.Button_2_hide.SetActive(true);
        }
    }

    private void ResetTime()
    {
        // End time = now plus FreeVideoCoolTime minutes. It is stored as text and parsed back with
        // DateTime.Parse in CheckTime and GetCoolTime.
        this.date = DateTime.Now.AddMinutes(AdController.instance.FreeVideoCoolTime).ToString();
    }

    private bool CheckTime()
    {
        // Example: an end time of 12:00:00 read at 12:00:05 compares as earlier than now, so the
        // video counts as ready.
        if (this.date == "")
        {
            return true;
        }
        if ((DateTime.Parse(this.date).CompareTo(DateTime.Now) <= 0))
        {
            return true;
        }
        return false;
    }

    public string GetCoolTime()
    {
        // Example: 1 h 5 min 7 s left gives "01:05:07". TimeSpan.Hours excludes whole days, so a
        // cooldown of 24 hours or more shows only the remainder.
        TimeSpan timeSpan = DateTime.Parse(this.date) - DateTime.Now;
        float Hours = timeSpan.Hours;
        float Minutes = timeSpan.Minutes;
        float Seconds = timeSpan.Seconds;
        string hoursText = Hours.ToString();
        string minutesText = Minutes.ToString();
        string secondsText = Seconds.ToString();
        if (Hours >= 0f && Hours < 10f)
        {
            hoursText = "0" + Hours.ToString();
        }
        if (Minutes >= 0f && Minutes < 10f)
        {
            minutesText = "0" + Minutes.ToString();
        }
        if (Seconds >= 0f && Seconds < 10f)
        {
            secondsText = "0" + Seconds.ToString();
        }
        string result = hoursText + ":" + minutesText + ":" + secondsText;
        // With under one second left all three parts are "00", so a button refresh is scheduled
        // one second later to catch the end of the cooldown.
        if (hoursText == "00" && minutesText == "00" && secondsText == "00")
        {
            base.Invoke("UpdateVideoTimeAndButton", 1f);
        }
        return result;
    }

    private void GetRewards()
    {
        // The index still holds the step being paid, because the ReWard methods call this before
        // advancing it. Each case replaces the toast list with a single coin item before showing
        // it.
        switch (this.index)
        {
            case 1:
                GameSettings.AddCountCoin(1000);
                RewardToastManager.toastItem.Clear();
                RewardToastManager.toastItem.Add(new reItem(rewardType.Coin, 1000, -1));
                RewardToastManager.RewardToast(null);
                if (ControllerTool.Instance.isAndroidDebug)
                {
                }
                break;
            case 2:
                GameSettings.AddCountCoin(3000);
                RewardToastManager.toastItem.Clear();
                RewardToastManager.toastItem.Add(new reItem(rewardType.Coin, 3000, -1));
                RewardToastManager.RewardToast(null);
                if (ControllerTool.Instance.isAndroidDebug)
                {
                }
                break;
        }
        NewTitleBarInfoWidget.UpdateDataAfterGetReward();
    }

    /// <summary>
    /// none selects neither shop section.
    /// </summary>
    public enum showType {
        none,
        giftBag,
        coin
    }

    public static GameObject CreateShop(GameObject root, showType ty, int faceId)
    {
        // Loads the "Shop" prefab from Resources and calls Init before reparenting, so the section
        // is chosen before the object joins the hierarchy.
        GameObject go = (GameObject)GameObject.Instantiate(Resources.Load("Prefab/Component/Shop"));
        go.GetComponent<StoreCoinManager>().Init(ty, faceId);
        if (faceId == 2)
        {
            go.GetComponent<UIPanel>().depth = 0;
        }
        // SetParent keeps world placement by default, so local position and scale are reset
        // afterwards.
        go.transform.SetParent(root.transform);
        go.transform.localPosition = Vector3.zero;
        go.transform.localScale = Vector3.one;
        return go;
    }
}
