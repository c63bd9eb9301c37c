/*
 * Runs a nitro shop panel with three purchases from the SHOP_N2O list and a two-step free-nitro
 * video with a cooldown. It works like the coin shop but uses its own PlayerPrefs keys
 * ("saveindex_n20", "savedata_n20"), so the two cooldowns run independently. Step 1 plays
 * VideoAd01 and grants 2 nitro; step 2 plays VideoAd08, grants 3, wraps to step 1 and starts the
 * cooldown. Both videos report to the same ReWard callback. Update keeps the timer label current,
 * and UpdateVideoTimeAndButton switches between the step buttons and their placeholders.
 */
using System;
using UnityEngine;

public class StoreN20Manager : MonoBehaviour
{
    /// <summary>
    /// Passed as the interface id to every BuyInfoModel.Buy call made by this shop.
    /// </summary>
    [Header("哪个界面，2车库，3段位，4关卡")]
    public int interFaceID;
    public GameObject N20Shop;
    public UILabel CoolTime;
    public UIButton VideoButton;
    public GameObject Button_1;
    public GameObject Button_2;
    public GameObject Button_1_hide;
    public GameObject Button_2_hide;
    /// <summary>
    /// Holds the cooldown end text. An empty string means ready.
    /// </summary>
    private string NitroDate;
    private int NitroIndex = 1;
    private bool ooooo;

    /// <summary>
    /// Setting the step writes it to "saveindex_n20" at once.
    /// </summary>
    public int index
    {
        get
        {
            return this.NitroIndex;
        }
        set
        {
            this.NitroIndex = value;
            PlayerPrefs.SetInt("saveindex_n20", this.NitroIndex);
        }
    }

    public string date
    {
        get
        {
            return this.NitroDate;
        }
        set
        {
            this.NitroDate = value;
            PlayerPrefs.SetString("savedata_n20", this.NitroDate);
        }
    }

    private void Awake()
    {
        this.InitFreeNitro();
    }

    private void OnEnable()
    {
    }

    private void InitFreeNitro()
    {
        // Runs from Awake and again from ShowN20Store, so reopening the panel reloads the saved
        // step and cooldown and redraws the buttons.
        this.NitroIndex = PlayerPrefs.GetInt("saveindex_n20", 1);
        this.NitroDate = PlayerPrefs.GetString("savedata_n20", "");
        this.UpdateVideoTimeAndButton();
    }

    public void ShowN20Store()
    {
        this.N20Shop.SetActive(true);
        this.InitFreeNitro();
    }

    public void HideN20Store()
    {
        this.N20Shop.SetActive(false);
    }

    public void BuyNitro_1()
    {
        // Entries 0, 1 and 2 of the SHOP_N2O list back the three buy methods, so that list needs
        // at least three entries.
        BuyInfoModel.Buy(ShopInfoManager.GetShopInfoByShopType(ShopInfoManager.ShopType.SHOP_N2O.ToString())[0].BuyInfo, this.interFaceID, 9999, null, new Constant.VoidStringDelegate(this.BuySuccess), null, false);
    }

    public void BuyNitro_2()
    {
        BuyInfoModel.Buy(ShopInfoManager.GetShopInfoByShopType(ShopInfoManager.ShopType.SHOP_N2O.ToString())[1].BuyInfo, this.interFaceID, 9999, null, new Constant.VoidStringDelegate(this.BuySuccess), null, false);
    }

    public void BuyNitro_3()
    {
        BuyInfoModel.Buy(ShopInfoManager.GetShopInfoByShopType(ShopInfoManager.ShopType.SHOP_N2O.ToString())[2].BuyInfo, this.interFaceID, 9999, null, new Constant.VoidStringDelegate(this.BuySuccess), null, false);
    }

    public void BuySuccess(string msg)
    {
        NewTitleBarInfoWidget.UpdateDataAfterGetReward();
    }

    public void WatchVideoNitro()
    {
        // Only steps 1 and 2 start a video; any other index does nothing.
        if (this.index == 1)
        {
            AdTool.ShowAdAndVideo(AdTool.AdShowType.VideoAd01, 9999, new Action<bool, PushType, AdPlayResultCode, int>(this.ReWard));
        }
        else if (this.index == 2)
        {
            AdTool.ShowAdAndVideo(AdTool.AdShowType.VideoAd08, 9999, new Action<bool, PushType, AdPlayResultCode, int>(this.ReWard));
        }
    }

    public void ReWard(bool isWatched, PushType type, AdPlayResultCode code, int ss)
    {
        // A video that was not watched changes nothing. GetRewards reads index, so it runs before
        // the step advances; step 2 wraps back to 1 and starts the cooldown.
        if (isWatched)
        {
            this.GetRewards();
            this.index = this.NitroIndex + 1;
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
        // The return skips the countdown text while the video is available.
        if (this.CheckTime())
        {
            this.CoolTime.text = "Free";
            if (!this.VideoButton.enabled)
            {
                this.UpdateVideoTimeAndButton();
            }
            return;
        }
        this.CoolTime.text = this.GetCoolTime();
    }

    /// <summary>
    /// The end state matches the coin shop. In a cooldown the video button is disabled, the
    /// placeholders are shown (when assigned) and both step buttons are hidden.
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
            this.VideoButton.enabled = true;
            return;
        }

        this.VideoButton.enabled = false;

        if (this.Button_1_hide != null)
        {
            this.Button_1_hide.SetActive(true);
            this.Button_2_hide.SetActive(true);
        }

        this.Button_1.SetActive(false);
        this.Button_2.SetActive(false);
    }

    private void ResetTime()
    {
        // End time = now plus FreeVideoCoolTime minutes, stored as text through the date setter.
        this.date = DateTime.Now.AddMinutes(AdController.instance.FreeVideoCoolTime).ToString();
    }

    private bool CheckTime()
    {
        // An empty string means no cooldown has started, so the video is available.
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

    private string GetCoolTime()
    {
        // Example: 9 min 30 s left gives "00:09:30". When all parts reach "00", a refresh is
        // scheduled for one second later.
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
        if (hoursText == "00" && minutesText == "00" && secondsText == "00")
        {
            base.Invoke("UpdateVideoTimeAndButton", 1f);
        }
        return result;
    }

    private void GetRewards()
    {
        // The index is read before ReWard advances it. This shop shows no reward toast; it
        // refreshes only the title bar.
        switch (this.index)
        {
            case 1:
                GameSettings.AddCountN2O(2);
                break;
            case 2:
                GameSettings.AddCountN2O(3);
                break;
        }
        NewTitleBarInfoWidget.UpdateDataAfterGetReward();
    }
}
