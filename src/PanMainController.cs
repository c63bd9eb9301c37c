/*
 * Controls the main car screen. Awake gives PanMainView its click handlers as delegates, and each
 * handler checks the car's state through CarInfoManager before it unlocks, upgrades, repaints,
 * starts a race or changes scene. Create keeps one instance: it builds the prefab on first use and
 * re-initialises and resumes that instance afterwards. Purchases and upgrades report back through
 * BuyCarSuccess or UpgradeSuccess, which refresh the view and show a particle effect for one
 * second. Scene changes go through DelayLoadNextScene, which lets the view's move-out animation
 * play before SceneConstant.ReplaceScene runs.
 */
using UnityEngine;
using UnityEngine.UI;



//UI 接口实现类
public class PanMainController : AbstractController
{
    /// <summary>
    /// These values are compared with the static int entry through a cast, so their order matters:
    /// main 0, level 1, exam 2, result 3, awardrank 4.
    /// </summary>
    public enum EntryEnum
    {
        main,
        level,
        exam,
        result,
        awardrank,

    }

    //主界面
    private PanMainView carView;

    //进入方式
    public static int entry;
    //进入的车型
    public static int modelid;

   

    private CommonController commonController;
    private bool bIsStart;
    private static PanMainController instance;

    // Use this for initialization
    void Awake()
    {
        // Awake runs during Instantiate, so the delegates are in place before Create calls Init.
        carView = gameObject.GetComponent<PanMainView>();
        //车,为解耦重写标题栏
        carView.delSelectPrev = SelectPrev;
        carView.delSelectNext = SelectNext;
        carView.delBuyCar = BuyCar;
        carView.delVideoCar = Btn_WatchVideo;
        carView.delCarLock = Btn_PelUnlockCar;
        carView.delChangePaint = ChangePaint;
        carView.delUpgrade = Upgrade;
        //开始游戏,关卡
        carView.delStartGame = StartGame;
        carView.delGotoLevelView = GotoLevelView;
        carView.delBack = Back;
        carView.delBuyCarByEXPCoin = BuyCarByEXPCoin;
        carView.delGoToCarView = GoToCarView;
        carView.delToUnlockCar = ToUnlockCar;
    }
    public void ToUnlockCar(GameObject go)
    {
        // Sets the static CarView.toUnlock flag, then leaves for the car view in the same way
        // GoToCarView does.
        CarView.toUnlock = true;
        GoToCarView(null);
    }
    void Start()
    {
        // Start runs after Create has already called Init, so commonController is set by now when
        // the screen was built through Create.
        PushView(this);


        carView.titleBar.HideBtnBack();
        carView.SetNeededController(this, commonController);


        // The first-entry check runs only when arriving from exam or level.
        if (entry == (int)EntryEnum.exam || entry == (int)EntryEnum.level) {
            UMengConstant.CheckFirstIntoCar ();
        }
        
        if (commonController != null) {
            commonController.EnableView ();
        }
    }


    public void SelectPrev(GameObject button)
    {
        AudioManager.instance.PlayButtonOnClick();
        CarInfoManager.ChangeCar(-1);
        carView.UpdateCar();

    }

    public void SelectNext(GameObject button)
    {
        AudioManager.instance.PlayButtonOnClick();
        CarInfoManager.ChangeCar(+1);
        carView.UpdateCar();
    }

    public void BuyCarByEXPCoin(GameObject button)
    {
        // The car is unlocked and the success callback runs only when SubCountEXPCoin returns true
        // for the car's VideoTimesOrEXPCoin price. Otherwise nothing happens.
        if (GameSettings.SubCountEXPCoin(CarInfoManager.GetCurrentCarInfo().VideoTimesOrEXPCoin))
        {
            CarInfoManager.GetCurrentCarInfo().UnlockCarImmediately(BuyInfoModel.GetItem(CarInfoManager.GetCurrentCarInfo().BuyShopInfo.BuyInfo));
            this.BuyCarSuccess(null);
        }
    }


    public void BuyCar(GameObject button)
    {
        CarInfoManager.GetCurrentCarInfo().UnlockCar(this, this.BuyCarSuccess);
    }


    public void Btn_PelUnlockCar(GameObject button)
    {
        ToastWidget.Toast(GameObject.FindGameObjectWithTag("PanelRoot"), i18n.GetString(104));
    }


    /// <summary>
    /// 观看视频入口
    /// </summary>
    /// <param name="button"></param>
    public void Btn_WatchVideo(GameObject button)
    {
        carView.Btn_VideoPanel(true);
    }

    private void UpgradeMaxSpeed(GameObject obj)
    {

        CarInfoManager.GetCurrentCarInfo().UpgradeCarMaxSpeed(this, this.BuyCarSuccess);

    }

    private void UpgradeAccele(GameObject obj)
    {

        CarInfoManager.GetCurrentCarInfo().UpgradeCarAccele(this, this.BuyCarSuccess);

    }

    public void Upgrade(GameObject obj)
    {
        // A locked car gets the same toast as the lock button and is not upgraded.
        if (CarInfoManager.GetCurrentCarInfo().IsLocked)
        {
            ToastWidget.Toast(GameObject.FindGameObjectWithTag("PanelRoot"), i18n.GetString(104));
        }
        else
        {
            // Cars with BuyType 2 are upgraded with EXP coins, and all others with regular coins.
            if (CarInfoManager.GetCurrentCarInfo().BuyType == 2)
            {
                CarInfoManager.GetCurrentCarInfo().UpgradeCarByEXPCoin(this, this.UpgradeSuccess);
            }
            else
            {
                CarInfoManager.GetCurrentCarInfo().UpgradeCarByCoin(this, this.UpgradeSuccess);
            }
        }
    }




    //成功后的回调
    public void BuyCarSuccess(GameObject obj)
    {
        carView.SetUnlockParticle(true);
        // One second later, HideParticle switches off both particle effects.
        Invoke("HideParticle", 1f);
        carView.titleBar.UpdateData(null);
        carView.UpdateCarInfo();
        commonController.EnableView();
    }
    private void GoToCarView(GameObject btn)
    {
        AudioManager.instance.PlayButtonOnClick();

        DelayLoadNextScene(1, 4);
    }
    void CloseDialog(GameObject obj)
    {
        ComponentConstant.RemoveDialog();
    }

    public void ChangePaint(GameObject button)
    {
        carView.Show4Paint();
    }


    //成功后的回调
    public void UpgradeSuccess(GameObject obj)
    {
        carView.SetUpgradeParticle(true);
        Invoke("HideParticle", 1f);
        AudioUtil.PlaySoundEffect(carView.soundUpgrade);
        carView.titleBar.UpdateData(null);
        carView.UpdateCarInfo();
        commonController.EnableView();

    }

    public void HideParticle()
    {
        carView.SetUpgradeParticle(false);
        carView.SetUnlockParticle(false);
    }
    /// <summary>
    /// Starts the game.
    /// </summary>
    /// <param name='button'>
    /// Button.
    /// </param>
    /// 
    public void StartGame(GameObject button)
    {
        AudioManager.instance.PlayButtonOnClick();
        // Award-rank races skip the limit check and build their level from AwardRankManager's
        // current entity. The player count is the AI list size plus one for the player.
        if (SceneConstant.isAwardRank)
        {
        
            //选中颜色已锁 皮肤换成第一种
            if (CarInfoManager.GetCurrentCarInfo().GetCurrentSelectedPaint().IsLocked)
            {
                CarInfoManager.GetCurrentCarInfo().ChangePaint(0);
                carView.UpdateCarPaint(CarInfoManager.GetCurrentCarInfo().PaintArray[0]);
            }
            AudioUtil.PlaySoundEffect(carView.soundContinue);

            UMengConstant.CheckFirstClickLoading();
            LevelInfoMatch info = new LevelInfoMatch(63, 20001, AwardRankManager.CurrentEntity.matchId.Value, 0, AwardRankManager.CurrentEntity.GetTrackInfo().Id, AwardRankManager.CurrentEntity.trackDir.Value, AwardRankManager.CurrentEntity.trackLap.Value, (int)EntityAwardRank.GetUserRecode(AwardRankManager.CurrentEntity.matchId.Value));
            RaceGhostManager.currentLevelInfo = info;
            VehicleInfo player = new VehicleInfo(true, GameSettings.HeroName, GameSettings.HeroHead, CarInfoManager.GetCurrentCarInfo());
            RaceGhostManager.StartNornalLevel(RaceConfig.GetLevelConfig(info, player, AwardRankManager.CurrentAIInfo,AwardRankManager.CurrentEntity), player, AwardRankManager.CurrentAIInfo.aiList.Count + 1, true);


            return;
        }

        // When the view reports a limit, it switches to the limit car and the race is not started.
        if (carView.CheckLimit())
        {
            carView.ChangeToLimitCar(null);
            return;
        }
        StartGameInvoke();
    }




    protected void StartGameInvoke()
    {

        //选中颜色已锁 皮肤换成第一种
        if (CarInfoManager.GetCurrentCarInfo().GetCurrentSelectedPaint().IsLocked)
        {
            CarInfoManager.GetCurrentCarInfo().ChangePaint(0);
            carView.UpdateCarPaint(CarInfoManager.GetCurrentCarInfo().PaintArray[0]);
        }
        AudioUtil.PlaySoundEffect(carView.soundContinue);

        UMengConstant.CheckFirstClickLoading();
        // The level comes from the current selection. The race gets one slot for each AI of that
        // level plus one for the player.
        LevelInfo info = LevelInfoManager.GetSelectedLevelInfo();
        RaceGhostManager.currentLevelInfo = info;
        AIInfo[] aiInfos = AIInfoManager.GetAIInfosByLevelId(info.Id);
        VehicleInfo player = new VehicleInfo(true, GameSettings.HeroName, GameSettings.HeroHead, CarInfoManager.GetCurrentCarInfo());
		RaceGhostManager.StartNornalLevel(RaceConfig.GetLevelConfig(info, player), player, aiInfos.Length + 1,true);
		
    }
    //
    public void Init(CommonController controller)
    {
        commonController = controller;
        // RESET is a one-shot static flag. It is cleared before ShowOperateView runs, so a later
        // Init does not repeat the call.
        if (commonController && CommonController.RESET)
        {
            CommonController.RESET = false;
            commonController.ShowOperateView();
        }
        carView.carShowWidget = commonController.carShowWidget;
        carView.carShowWidget.SetRotationValue("main");

        // canShowAd acts as a one-time skip. A nonzero value suppresses ShowAd for this Init and
        // is then reset to 0, so the next Init calls ShowAd again.
        if (canShowAd == 0)
            ShowAd(1);
        else
            canShowAd = 0;

        carView.UpdateCar();
    }

    public static int canShowAd;
    public void ShowAd(int id)
    {
    }

    //按钮返回返回主菜单
    public override void Back(GameObject button)
    {
        AudioManager.instance.PlayButtonOnClick();
        // If Btn_Back returns true, the title bar handled the back press itself. Otherwise a back
        // press at the top level offers to quit the application.
        if (carView.titleBar.Btn_Back())
        {
            //隐藏按钮
            carView.titleBar.HideBtnBack();
        }
        else
        {
            //退出游戏,不是返回主界面
			ComponentConstant.CreateDialog(null, this, i18n.GetString(68), i18n.GetString(274), ConfirmExit, null);
        }
    }
	public void ConfirmExit(GameObject button)
	{
		Application.Quit();

	}
    protected void BackInvoke()
    {
        // A recorded previous scene takes precedence over the entry type.
        if (SceneConstant.SceneLast != -1)
        {
            DelayLoadNextScene(1, SceneConstant.SceneLast);
            return;
        }
        if (entry == (int)EntryEnum.result)
        {
            // From the result screen, chapter 9 levels go to scene 2 and all other levels to scene
            // 0. Any other entry loads MainScene at once, without the move-out delay.
            if (LevelInfoManager.GetSelectedLevelInfo().ChapterId == 9)
            {
                DelayLoadNextScene(1, 2);
            }
            else
            {
                DelayLoadNextScene(1, 0);
            }
        }
        else
        {
            //直接退回主界面
            Application.LoadLevel("MainScene");

        }
    }
    private int now;
    private int next;

    public void DelayLoadNextScene(int _now, int _next)
    {
        // Invoke cannot pass arguments, so the scene pair is kept in fields for LoadNextScene. A
        // second call before the first one fires overwrites them.
        now = _now;
        next = _next;
        carView.MoveOut();
        if (carView.animationWidget != null && carView.animationWidget.Length > 0)
        {
            // Loading starts 0.2 s before the first move-out animation ends, falling back to 0.1 s
            // only when that result is not positive. A 0.5 s animation gives 0.3 s, 0.25 s gives
            // 0.05 s, and 0.15 s gives 0.1 s.
            Invoke("LoadNextScene", carView.animationWidget[0].time - 0.2f > 0 ? carView.animationWidget[0].time - 0.2f : 0.1f);
        }
        else
        {
            Invoke("LoadNextScene", 0.1f);
        }
    }

    public void LoadNextScene()
    {
        SceneConstant.ReplaceScene(this, now, next);
    }


    private void GotoLevelView(GameObject button)
    {
        AudioManager.instance.PlayButtonOnClick();

        // While the tutorial is in upgrade-car mode, leaving for the level view refreshes the
        // tutorial mode first.
        if (AdController.instance.tutorialMode == TutorialMode.modeUpgradeCar)
        {
            AdController.instance.RefreshMode();
        }
        // A car under repair is stopped here and the press is ignored without feedback.
        if (CarInfoManager.GetCurrentCarInfo().RepairState == repairState.repair_ing)
        {
            return;
        }
        //车被撞坏状态时更多地方只能修复
        if (CarInfoManager.GetCurrentCarInfo().CarState <= 0)
        {
            return;
        }
        //选中颜色已锁 皮肤换成第一种
        if (CarInfoManager.GetCurrentCarInfo().GetCurrentSelectedPaint().IsLocked)
        {
            CarInfoManager.GetCurrentCarInfo().ChangePaint(0);
            carView.UpdateCarPaint(CarInfoManager.GetCurrentCarInfo().PaintArray[0]);
        }

        DelayLoadNextScene(1, 0);
    }



    public static void Create(CommonController commonController)
    {
        // Only the first call builds the prefab. Later calls reuse the instance, run Init again,
        // resume the view and reactivate the object.
        if (instance == null)
        {
            instance = (Instantiate(Resources.Load("Prefab/View/ViewMain")) as GameObject).GetComponent<PanMainController>();
            instance.Init(commonController);
        }
        else
        {
            instance.Init(commonController);
            instance.carView.Resume();
            instance.gameObject.SetActive(true);
        }
    }
}
