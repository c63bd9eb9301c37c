using System;
using UnityEngine;

/// <summary>
/// The main panel (garage) on the ViewMain prefab, driven by PanMainController: the current car's
/// name, class, performance, lock and price, the ways to get it (coins or money, EXP coins,
/// videos), its upgrade and its paints, and the ways on to level select, the race and the car
/// list. Each button calls the del* delegate that the controller sets in its Awake; the view wires
/// them in Start.
/// </summary>
public class PanMainView : AbstractView
{
    /// <summary>
    /// How the garage was reached: 1 from the main menu, 4 from the result screen.
    /// </summary>
    public static int entry;

    public NewTitleBarInfoWidget titleBar;

    public ImageButtonWidget btnPrev;
    public ImageButtonWidget btnNext;

    //车的信息
    public UILabel labelCarName;
    public UISprite imgCarClass;
    public UILabel labelPerformance;
    public GameObject imgLock;

    //购买: 金币或美元, 等级币, 视频
    public LabelButtonWidget btnBuyCoin;
    public LabelButtonWidget btnBuyDollar;
    public LabelButtonWidget btnBuyEXPCoin;
    public LabelButtonWidget btnBuyVideo;

    public LabelButtonWidget btnUpgrade;
    public UILabel labelLevel;
    public LabelButtonWidget btnPaint;

    public LabelButtonWidget btnStart;
    public LabelButtonWidget btnLevel;
    /// <summary>
    /// Stands in for start and level while the car is locked.
    /// </summary>
    public LabelButtonWidget btnCarLock;
    public LabelButtonWidget btnCarList;
    public LabelButtonWidget btnToUnlock;
    /// <summary>
    /// The main menu's exam button (NewMainView.btnExam); its tap goes to NewMainView.ShowExamMode.
    /// </summary>
    public LabelButtonWidget btnExam;

    //喷漆
    public GameObject panelPaint;
    /// <summary>
    /// One button a paint of CarInfo.PaintArray, each with a "lock" and a "select" mark.
    /// </summary>
    public ImageButtonWidget[] btnPaints;

    //视频解锁
    public GameObject panelVideo;
    public UILabel labelVideoTimes;
    public LabelButtonWidget btnWatchVideo;
    public ImageButtonWidget btnCloseVideo;

    public GameObject particleUnlock;
    public GameObject particleUpgrade;

    public AudioClip soundUpgrade;
    public AudioClip soundContinue;

    /// <summary>
    /// The drawers that slide out when the panel is left and back in when it resumes.
    /// </summary>
    public DrawerAnimationWidget[] animationWidget;

    /// <summary>
    /// The common scene's car display, handed over by the controller's Init.
    /// </summary>
    [HideInInspector]
    public CarShowWidget carShowWidget;

    public UIEventListener.VoidDelegate delSelectPrev;
    public UIEventListener.VoidDelegate delSelectNext;
    public UIEventListener.VoidDelegate delBuyCar;
    public UIEventListener.VoidDelegate delVideoCar;
    public UIEventListener.VoidDelegate delCarLock;
    public UIEventListener.VoidDelegate delChangePaint;
    public UIEventListener.VoidDelegate delUpgrade;
    public UIEventListener.VoidDelegate delStartGame;
    public UIEventListener.VoidDelegate delGotoLevelView;
    public UIEventListener.VoidDelegate delBack;
    public UIEventListener.VoidDelegate delBuyCarByEXPCoin;
    public UIEventListener.VoidDelegate delGoToCarView;
    public UIEventListener.VoidDelegate delToUnlockCar;

    /// <summary>
    /// The car the video panel was opened for; a video's answer arrives a frame later.
    /// </summary>
    private CarInfo mVideoCar;

    void Awake()
    {
        panelPaint.SetActive(false);
        panelVideo.SetActive(false);
        SetUnlockParticle(false);
        SetUpgradeParticle(false);
    }

    void Start()
    {
        btnPrev.SetDelegate(delSelectPrev);
        btnNext.SetDelegate(delSelectNext);
        btnBuyCoin.SetDelegate(delBuyCar);
        btnBuyDollar.SetDelegate(delBuyCar);
        btnBuyEXPCoin.SetDelegate(delBuyCarByEXPCoin);
        btnBuyVideo.SetDelegate(delVideoCar);
        btnCarLock.SetDelegate(delCarLock);
        btnPaint.SetDelegate(delChangePaint);
        btnUpgrade.SetDelegate(delUpgrade);
        btnStart.SetDelegate(delStartGame);
        btnLevel.SetDelegate(delGotoLevelView);
        titleBar.btnBack.SetDelegate(delBack);
        btnCarList.SetDelegate(delGoToCarView);
        btnToUnlock.SetDelegate(delToUnlockCar);
        btnExam.SetDelegate(Btn_Exam);
        btnWatchVideo.SetDelegate(Btn_WatchVideo);
        btnCloseVideo.SetDelegate(Btn_CloseVideo);
        if (btnPaints != null)
        {
            foreach (ImageButtonWidget btn in btnPaints)
            {
                btn.SetDelegate(Btn_SelectPaint);
            }
        }
    }

    public void SetNeededController(AbstractController controller, CommonController commonController)
    {
        titleBar.SetNeededController(controller, commonController);
    }

    /// <summary>
    /// Puts the current car on the display in its chosen paint and shows its details.
    /// </summary>
    public void UpdateCar()
    {
        CarInfo info = CarInfoManager.GetCurrentCarInfo();
        Btn_VideoPanel(false);
        carShowWidget.ShowCar(info);
        UpdateCarInfo();
    }

    /// <summary>
    /// A locked car shows its lock and the one price its BuyType asks: videos watched of those
    /// needed, EXP coins, or its shop price in coins or in dollars (PharseType 0, the price in
    /// cents). The upgrade button shows the next level's price, in EXP coins for a BuyType 2 car,
    /// and goes at the last level.
    /// </summary>
    public void UpdateCarInfo()
    {
        CarInfo info = CarInfoManager.GetCurrentCarInfo();
        labelCarName.text = info.CarName;
        imgCarClass.spriteName = "Icon" + info.ClassType.ClassTypeName;
        labelPerformance.text = string.Empty + CarInfo.GetCarPerformance(info);
        labelLevel.text = string.Empty + info.CurrentMaxSpeedLevel;

        bool locked = info.IsLocked;
        imgLock.SetActive(locked);
        btnBuyCoin.gameObject.SetActive(false);
        btnBuyDollar.gameObject.SetActive(false);
        btnBuyEXPCoin.gameObject.SetActive(false);
        btnBuyVideo.gameObject.SetActive(false);
        if (locked)
        {
            if (info.BuyType == 1)
            {
                btnBuyVideo.gameObject.SetActive(true);
                btnBuyVideo.SetLabel(info.VideoTimes + "/" + info.VideoTimesOrEXPCoin);
            }
            else if (info.BuyType == 2)
            {
                btnBuyEXPCoin.gameObject.SetActive(true);
                btnBuyEXPCoin.SetLabel(string.Empty + info.VideoTimesOrEXPCoin);
            }
            else if (info.BuyShopInfo.PharseType.Id == TypeInfoData.T_RMB)
            {
                btnBuyDollar.gameObject.SetActive(true);
                btnBuyDollar.SetLabel(string.Empty + (info.BuyShopInfo.PharseCurrency / 100f));
            }
            else
            {
                btnBuyCoin.gameObject.SetActive(true);
                btnBuyCoin.SetLabel(string.Empty + info.BuyShopInfo.PharseCurrency);
            }
        }
        btnStart.gameObject.SetActive(!locked);
        btnLevel.gameObject.SetActive(!locked);
        btnCarLock.gameObject.SetActive(locked);

        int next = info.CurrentMaxSpeedLevel + 1;
        if (next < info.UpgradeInfos.Length)
        {
            btnUpgrade.gameObject.SetActive(true);
            btnUpgrade.SetLabel(string.Empty + (info.BuyType == 2 ? info.UpgradeInfos[next].EXPCoin : info.UpgradeInfos[next].UpgradeBuyInfo.Currency));
        }
        else
        {
            btnUpgrade.gameObject.SetActive(false);
        }
        UpdatePaintButtons();
    }

    /// <summary>
    /// Opens the paint panel of the current car; a second tap closes it.
    /// </summary>
    public void Show4Paint()
    {
        AudioManager.instance.PlayButtonOnClick();
        panelPaint.SetActive(!panelPaint.activeSelf);
        UpdatePaintButtons();
    }

    /// <summary>
    /// A paint is worn at once, a locked one too, on trial: leaving for a race takes it off again.
    /// </summary>
    private void Btn_SelectPaint(GameObject button)
    {
        AudioManager.instance.PlayButtonOnClick();
        CarInfo info = CarInfoManager.GetCurrentCarInfo();
        int index = Array.IndexOf(btnPaints, button.GetComponent<ImageButtonWidget>());
        info.ChangePaint(index);
        UpdateCarPaint(info.PaintArray[index]);
    }

    public void UpdateCarPaint(PaintInfo paint)
    {
        carShowWidget.ShowPaint(paint);
        UpdatePaintButtons();
    }

    private void UpdatePaintButtons()
    {
        if (btnPaints == null)
        {
            return;
        }
        CarInfo info = CarInfoManager.GetCurrentCarInfo();
        for (int i = 0; i < btnPaints.Length; i++)
        {
            btnPaints[i].transform.Find("lock").gameObject.SetActive(info.PaintArray[i].IsLocked);
            btnPaints[i].transform.Find("select").gameObject.SetActive(info.GetCurrentSelectedPaint().Id == info.PaintArray[i].Id);
        }
    }

    /// <summary>
    /// The video panel of the current car: the videos watched of those that unlock it.
    /// </summary>
    public void Btn_VideoPanel(bool show)
    {
        panelVideo.SetActive(show);
        if (show)
        {
            mVideoCar = CarInfoManager.GetCurrentCarInfo();
            labelVideoTimes.text = mVideoCar.VideoTimes + "/" + mVideoCar.VideoTimesOrEXPCoin;
        }
    }

    /// <summary>
    /// Videos count only once the car's unlock level is passed; until then the tip
    /// (AdController.videoUnlockCarToast) names that level as chapter-level, 1-6 for example.
    /// </summary>
    private void Btn_WatchVideo(GameObject button)
    {
        AudioManager.instance.PlayButtonOnClick();
        LevelInfo level = LevelInfoManager.GetLevelInfoByLevelId(mVideoCar.UnlockLevel);
        if (level.UnlockStars == 0)
        {
            ToastWidget.Toast(AdController.instance.videoUnlockCarToast.Replace("999", (level.ChapterId + 1) + "-" + (level.Id % 6 + 1)));
            return;
        }
        AdTool.ShowAdAndVideo(AdTool.AdShowType.VideoAd07, 9999, VideoWatched);
    }

    /// <summary>
    /// A video watched to its end counts towards the car; the last one needed unlocks it, as a
    /// gift.
    /// </summary>
    private void VideoWatched(bool isWatched, PushType type, AdPlayResultCode code, int value)
    {
        if (!isWatched || mVideoCar == null || !mVideoCar.IsLocked)
        {
            return;
        }
        mVideoCar.VideoTimes++;
        if (mVideoCar.VideoTimes >= mVideoCar.VideoTimesOrEXPCoin)
        {
            mVideoCar.UnlockCarImmediately(null);
            Btn_VideoPanel(false);
            SetUnlockParticle(true);
            Invoke("HideUnlockParticle", 1f);
        }
        else
        {
            labelVideoTimes.text = mVideoCar.VideoTimes + "/" + mVideoCar.VideoTimesOrEXPCoin;
        }
        UpdateCarInfo();
    }

    private void Btn_CloseVideo(GameObject button)
    {
        AudioManager.instance.PlayButtonOnClick();
        Btn_VideoPanel(false);
    }

    private void HideUnlockParticle()
    {
        SetUnlockParticle(false);
    }

    /// <summary>
    /// The exam is the main menu's (NewMainView.ShowExamMode), beside this view on the prefab.
    /// </summary>
    private void Btn_Exam(GameObject button)
    {
        SendMessage("ShowExamMode", button);
    }

    public void SetUnlockParticle(bool show)
    {
        particleUnlock.SetActive(show);
    }

    public void SetUpgradeParticle(bool show)
    {
        particleUpgrade.SetActive(show);
    }

    /// <summary>
    /// True when the current car may not race: it is locked.
    /// </summary>
    public bool CheckLimit()
    {
        return CarInfoManager.GetCurrentCarInfo().IsLocked;
    }

    /// <summary>
    /// Goes back along the list to the nearest car the player has (car 0 is had from the start).
    /// </summary>
    public void ChangeToLimitCar(GameObject button)
    {
        while (CarInfoManager.GetCurrentCarInfo().IsLocked)
        {
            CarInfoManager.ChangeCar(-1);
        }
        UpdateCar();
    }

    public void MoveOut()
    {
        if (animationWidget == null)
            return;
        foreach (DrawerAnimationWidget item in animationWidget)
        {
            item.Out();
        }
    }

    /// <summary>
    /// Back on the panel: the counts may have changed elsewhere, and the drawers slide back in.
    /// </summary>
    public void Resume()
    {
        titleBar.UpdateData(null);
        if (animationWidget == null)
            return;
        foreach (DrawerAnimationWidget item in animationWidget)
        {
            item.In();
        }
    }
}
