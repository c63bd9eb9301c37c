/*
 * Builds the post-race result screen from the race's registers, scores the player's run and routes
 * the result panel's buttons to scene changes, repairs or a restart. Create instantiates the
 * prefab, Awake wires the panel's button delegates, and Init then finds the hero and runs
 * AnalyzeResult. AnalyzeResult sends events through UMengConstant.OnEvent, decides pass and stars
 * per race type, saves records and hands everything to NewResultView.UpdateResult. The button
 * handlers then read the selected LevelInfo again to choose where to go next.
 */
using UnityEngine;

/*
 * 整场比赛结束后的结果处理
 */
public class NewResultController : AbstractController
{
    // 结果面板
    private NewResultView resultView;

    // 本局游戏的参与者
    private RaceRegister[] registers;

    // 玩家选择的赛车
    private RaceRegister hero;

    // 玩家是否通关
    private bool isPass;


    // 玩家拿到的徽章数
    private int medalCount = 0;

    // 本局游戏中玩家选择的汽车
    private CarInfo carInfo;

    public AudioClip resultAudio;
    public AudioClip winAudio;
    public AudioClip loseAudio;
    /// <summary>
    /// Played by PlayStarSound.
    /// </summary>
    public AudioClip starAudio;
    /// <summary>
    /// Set in Awake to ReturnToLevel, so Back leads to the same scene as the panel's
    /// return-to-level button.
    /// </summary>
    private global::UIEventListener.VoidDelegate delBack;

    /// <summary>
    /// Runs during Instantiate inside Create, before Init, so resultView and its delegates are
    /// ready by the time AnalyzeResult calls UpdateResult.
    /// </summary>
    void Awake()
    {
        resultView = GetComponent<NewResultView>();
        resultView.delBackToCarView = new global::UIEventListener.VoidDelegate(BackToCarView);
        resultView.delRetry = new global::UIEventListener.VoidDelegate(Retry);
        resultView.delContinue = new global::UIEventListener.VoidDelegate(Continue);
        resultView.delReturnToLevel = new global::UIEventListener.VoidDelegate(ReturnToLevel);
        resultView.delViewOnline = new global::UIEventListener.VoidDelegate(ShowOnlineView);
        delBack = new global::UIEventListener.VoidDelegate(ReturnToLevel);
    }

    /// <summary>
    /// Start runs after Create has already called Init, so the controller is pushed as a view only
    /// after the result has been analysed.
    /// </summary>
    void Start()
    {
        PushView(this);
    }

    public override void Update()
    {
        base.Update();
    }

    /*
     * 返回赛车界面
     */
    void BackToCarView(GameObject button)
    {
        SceneConstant.ShowCommonScene(4);
    }

    // Click "Next"
    static int adCounter = 0;
    /// <summary>
    /// The repair check only runs when the panel's state is over, the current race was won and the
    /// tutorial mode is over. It then sends the player to repair if TutorialId is above 4 or the
    /// car's CarState is below 100. Otherwise the static adCounter goes up, canShowAd is set to 1,
    /// and common scene 1 is shown.
    /// </summary>
    void Continue(GameObject button)
    {
        // 通关时判断是否弹出引导维修界面
        if (resultView.state == OverState.over && resultView.IsCurrentWin && AdController.instance.tutorialMode == TutorialMode.over)
        {
            if (GameSettings.TutorialId > 4 || CarInfoManager.GetCurrentCarInfo().CarState < 100)
            {
                resultView.GoToRepair();
                return;
            }
        }

        ++adCounter;
        CommonController.canShowAd = 1;
        SceneConstant.ShowCommonScene(1);
    }

    void ReturnToLevel(GameObject btn)
    {
        SceneConstant.ShowCommonScene(0);
    }
    
    /// <summary>
    /// Called directly by Retry or as the purchase callback from BuyInfoModel.Buy. Each call takes
    /// 10 off the current car's CarState. It then destroys the showcase models and this
    /// controller's object before restarting the race. Destroy takes effect at the end of the
    /// frame, so the code after it still runs.
    /// </summary>
    private void RetrySuccess(string msg = null)
    {
        // 只用1次性能机会
        CarInfoManager.GetCurrentCarInfo().CarState -= 10;

        if (resultView.showCar.carmodel != null)
        {
            Destroy(resultView.showCar.carmodel);
            resultView.showCar.carmodel = null;
        }
        if (resultView.showCar.newbtnmodel != null)
        {
            Destroy(resultView.showCar.newbtnmodel);
            resultView.showCar.newbtnmodel = null;
        }
        // Each slot is nulled after being destroyed, so a later cleanup skips it.
        for (int i = 0; i < resultView.showCar.carThreeModel.Length; i++)
        {
            if (resultView.showCar.carThreeModel[i] != null)
            {
                Destroy(resultView.showCar.carThreeModel[i]);
                resultView.showCar.carThreeModel[i] = null;
            }
        }
        this.Remove();
        Destroy(gameObject);

        // Buy Exam Success
        if (LevelInfoManager.GetSelectedLevelInfo().ChapterId == 9 && msg != "11")
        {
            LevelInfoManager.BuyExam(LevelInfoManager.GetSelectedLevelInfo().Id);
        }
        // Level 66 sets skip on the race UI before the restart if it is not already set.
        if (LevelInfoManager.GetSelectedLevelInfo().Id == 66 && !RaceManager.instance.raceUI.skip)
        {
            RaceManager.instance.raceUI.skip = true;
        }
        RaceManager.instance.raceUI.RestartRace();
    }

    /// <summary>
    /// In chapter 9 a retry is free when IsFreeTime is 1. Otherwise it goes through
    /// BuyInfoModel.Buy with type 6 after a win or 7 after a loss, and RetrySuccess runs as its
    /// callback. Other chapters restart directly.
    /// </summary>
    void Retry(GameObject button)
    {
        if (LevelInfoManager.GetSelectedLevelInfo().ChapterId == 9)
        {
            if (PlayerInfoData.IsFreeTime == 1)
            {
                RetrySuccess("11");
            }
            else
            {
                AbstractController controller = null;
                // When no NewBtnCarModelManager exists, controller stays null and null is passed
                // to Buy.
                if (FindObjectOfType<NewBtnCarModelManager>() != null)
                {
                    controller = FindObjectOfType<NewBtnCarModelManager>();
                }
                if (resultView.IsCurrentWin)
                {
                    BuyInfoModel.Buy(LevelInfoManager.GetSelectedLevelInfo().TicketInfo.BuyInfo, 6, LevelInfoManager.GetSelectedLevelInfo().Id, controller, RetrySuccess);
                }
                else
                {
                    BuyInfoModel.Buy(LevelInfoManager.GetSelectedLevelInfo().TicketInfo.BuyInfo, 7, LevelInfoManager.GetSelectedLevelInfo().Id, controller, RetrySuccess);
                }
            }
        }
        else
        {
            RetrySuccess();
        }
    }

    /// <summary>
    /// Moves on to the level whose Id is one higher. If that Id is the first level of the exam
    /// chapter, the player goes back to common scene 0 instead.
    /// </summary>
    void NextLevel(GameObject btn)
    {
        // 已经到了最后一关
        if (LevelInfoManager.GetSelectedLevelInfo().Id + 1 == LevelInfoManager.GetExamChapter().LevelInfos[0].Id)
        {
            SceneConstant.ShowCommonScene(0);
            return;
        }
        LevelInfoManager.SetSelectedLevelInfo(LevelInfoManager.GetSelectedLevelInfo().Id + 1); // 设置该关为当前
        LevelInfo li = LevelInfoManager.GetSelectedLevelInfo();
        VehicleInfo heroVInfo = new VehicleInfo(true, GameSettings.HeroName, GameSettings.HeroHead, CarInfoManager.GetCurrentCarInfo());
        AIInfo[] ais = AIInfoManager.GetAIInfosByLevelId(li.Id);
        // The racer count is the level's AIs plus one for the hero, so 5 AIs gives 6.
        RaceGhostManager.StartNornalLevel(RaceConfig.GetLevelConfig(li, heroVInfo), heroVInfo, ais.Length + 1, true);
    }

    // 初始化数据
    private void Init(RaceRegister[] registers)
    {
        this.registers = registers;
        for (int i = 0; i < this.registers.Length; i++)
        {
            RaceRegister r = registers[i];
            // 保存玩家选择的汽车
            if (r.vehicle.isHero)
            {
                this.hero = r;
                this.carInfo = r.vehicle.carInfo;
            }
        }
        AnalyzeResult();
    }

    protected void PlayStarSound()
    {
        NGUITools.PlaySound(starAudio, NGUITools.soundVolume);
    }

    /// <summary>
    /// Each event is sent at most once. The PlayerPrefs flag is set before sending: "FPSR"+GID once
    /// per level in chapters 9 and 0, and "FPSC" once overall.
    /// </summary>
    private void UpdateResultUMeng()
    {
        LevelInfo li = LevelInfoManager.GetSelectedLevelInfo();
        if (li.ChapterId == 9 || li.ChapterId == 0)
        {
            string key = "FPSR" + li.GID;
            if (PlayerPrefs.GetInt(key, 0) == 0)
            {
                PlayerPrefs.SetInt(key, 1);
                UMengConstant.OnEvent("FPSR", string.Format("{0}_FPS_{1}_{2}",
                    li.GID,
                    UMengConstant.FormatFPS(FPSCounter2.minimumFPS, FPSCounter2.averageFPS),
                    QualityManager.GetQualityLevel()));
            }
        }

        if (PlayerPrefs.GetInt("FPSC", 0) == 0)
        {
            PlayerPrefs.SetInt("FPSC", 1);
            UMengConstant.OnEvent("FPSC", string.Format("FPS_{0}_{1}_{2}",
                UMengConstant.FormatFPS(QualityManager.minimumFPS, QualityManager.averageFPS),
                    UMengConstant.FormatFPS(FPSCounter2.minimumFPS, FPSCounter2.averageFPS),
                    QualityManager.GetQualityLevel()));
        }

    }

    float savedRateTime;
    /// <summary>
    /// On resume only, if savedRateTime is positive and more than 10 seconds of real time have
    /// passed since it, IsRated is set to 1.
    /// </summary>
    void OnApplicationPause(bool isPause)
    {
        if (savedRateTime > 0 && !isPause)
        {
            if (Time.realtimeSinceStartup - savedRateTime > 10)
            {
                GameSettings.IsRated = 1;
            }
        }
    }

    /// <summary>
    /// Sends the tool, crash and drive events first. When isAwardRank is false, it then grades the
    /// race and saves the unlock and record data. When it is true, the run counts as passed only by
    /// beating the stored record, with no stars.
    /// </summary>
    private void AnalyzeResult()
    {
        UpdateResultUMeng();
        // 当前关卡
        LevelInfo li = LevelInfoManager.GetSelectedLevelInfo();
        // Counts are capped in the event label. For example, 7 gives "07" through D2, and 12 gives
        // "10".
        if (hero.TotalN2OFireCount > 10)
        {
            UMengConstant.OnEvent(
                "Tool",
                string.Format("{0}_N2_{1}", li.GID, "10")
            );
        }
        else
        {
            UMengConstant.OnEvent(
                "Tool",
                string.Format("{0}_N2_{1}", li.GID, string.Format("{0:D2}", hero.TotalN2OFireCount))
            );
        }

        if (hero.TotalCrashRoadCount > 10)
        {
            UMengConstant.OnEvent(
                "Crash",
                string.Format("{0}_Crash_{1}", li.GID, "10")
            );
        }
        else
        {
            UMengConstant.OnEvent(
                "Crash",
                string.Format("{0}_Crash_{1}", li.GID, string.Format("{0:D2}", hero.TotalCrashRoadCount))
            );
        }

        // 0陀螺  1手动挡
        if (GameSettings.ControlWay == 0)
        {
            UMengConstant.OnEvent(
                "Drive",
                string.Format("{0}_GS", li.GID)
            );
        }
        else if (GameSettings.ControlWay == 1)
        {
            UMengConstant.OnEvent(
                "Drive",
                string.Format("{0}_TS", li.GID)
            );
        }

        // 0近  1远
        if (GameSettings.DriveView == 0)
        {
            UMengConstant.OnEvent(
                "Drive",
                string.Format("{0}_Near", li.GID)
            );
        }
        else if (GameSettings.DriveView == 1)
        {
            UMengConstant.OnEvent(
                "Drive",
                string.Format("{0}_Far", li.GID)
            );
        }

        if (!SceneConstant.isAwardRank)
        {
            // 比赛完成，保存数据  比赛有比较，标记爆机关卡使用
            GameSettings.MaxRaceLevelPassed = li.GID;

            // 用过此关就说明这关有趣，直接解锁
            LevelInfoManager.UseExam(li.Id);

            // This local shadows the isPass field, which is left untouched.
            bool isPass = false;
            bool isDone = false;    //是否首次获得星星
            int numStarsGot = 0;    //获得星星数
            // 获取比赛的完成情况
            switch (li.RaceType.Id)
            {
                // Standing is zero-based, so standing 0, 1 and 2 pass and earn 3, 2 and 1 stars.
                // Stars and isDone are only given in chapters below 9.
                case 0:
                    // 若玩家未被抓到，则为正确完成
                    if (hero.standing < 3)
                    {
                        isPass = true;
                        if (li.ChapterId < 9)
                        {
                            numStarsGot = 3 - hero.standing;
                            // 新解锁的关卡给予星星
                            if (li.UnlockStars == 0)
                            {
                                isDone = true;
                            }
                        }
                    }
                    break;
                case 2:
                    // 玩家既没爆机又进了前两名， 则正确完成
                    if (hero.finishedStatus == RaceRegister.STATUS_FINISHED && hero.standing < 2)
                    {
                        isPass = true;
                        if (li.ChapterId < 9)
                        {
                            numStarsGot = 3 - hero.standing;
                            if (li.UnlockStars == 0)
                            {
                                isDone = true;
                            }
                        }
                    }
                    break;
                case 1:
                    // 玩家既没爆机又用了限制想完成比赛
                    if (hero.finishedStatus == RaceRegister.STATUS_FINISHED)
                    {
                        isPass = true;
                        if (li.ChapterId < 9)
                        {
                            // Stars come from two time thresholds. For example, with limits 60 and
                            // 80, a time of 70 earns 2 stars and a time of 90 earns 1.
                            if (hero.totalTime < li.TimeLimitPassStandard[0])
                            {
                                numStarsGot = 3;
                            }
                            else if (hero.totalTime < li.TimeLimitPassStandard[1])
                            {
                                numStarsGot = 2;
                            }
                            else
                            {
                                numStarsGot = 1;
                            }
                            if (li.UnlockStars == 0)
                            {
                                isDone = true;
                            }
                        }
                    }
                    break;
                case 3:
                    // 玩家没爆机,找不找到无所谓
                    if (hero.finishedStatus == RaceRegister.STATUS_FINISHED)
                    {
                        isPass = true;
                        if (li.ChapterId < 9)
                        {
                            numStarsGot = 3;
                            if (li.UnlockStars == 0)
                            {
                                isDone = true;
                            }
                        }
                    }
                    break;
                case 4:
                    // Only first place passes, so numStarsGot here is always 3.
                    if (hero.finishedStatus == RaceRegister.STATUS_FINISHED && hero.standing < 1)
                    {
                        isPass = true;
                        if (li.ChapterId < 9)
                        {
                            numStarsGot = 3 - hero.standing;
                            if (li.UnlockStars == 0)
                            {
                                isDone = true;
                            }
                        }
                    }
                    break;
            }
            // In chapters 9 and 10, any standing other than first fails, whatever the race type
            // allowed. Stars were never given in these chapters.
            if (li.ChapterId == 9 || li.ChapterId == 10)        // 潜规则
            {
                if (hero.standing != 0)
                {
                    isPass = false;
                }
            }
            // 此比赛的历史记录
            float recordTime = li.RecordTime;
            // 只有好成绩才保存
            if (isPass)
            {
                // 如果玩家获胜了，处理记录
                // 破了記錄才保存
                if (recordTime <= 0 || hero.totalTime < recordTime)
                {
                    li.SaveRecord(hero);
                }
            }
            // 显示比赛结果
            resultView.UpdateResult(isPass, hero.standing + 1, hero, registers, isDone, numStarsGot);
            // Chapter 9 passes update CurrentExam, and chapters below 9 update CurrentLevel.
            // Chapter 10 sets neither, but UpdateAll still runs.
            if (isPass)
            {
                if (li.ChapterId == 9)
                {
                    ViewOnline.CurrentExam = li.Id;
                }
                else if (li.ChapterId < 9)
                {
                    ViewOnline.CurrentLevel = li.Id;
                }
                OnlineController.Instance.UpdateAll();
            }
        }
        else
        {
            bool isPass = false;

            // 此比赛的历史记录
            float recordTime = li.RecordTime;

            // 破了记录才算通过
            if (recordTime <= 0 || hero.totalTime < recordTime)
            {
                isPass = true;
            }
            resultView.UpdateResult(isPass, hero.standing + 1, hero, registers, false, 0);
        }
    }

    void RateGame(GameObject go)
    {
    }

    /// <summary>
    /// Chapter 9 opens the Exam tab with this level as the exam and the stored CurrentLevel. Other
    /// chapters open the Level tab with this level and the stored CurrentExam.
    /// </summary>
    void ShowOnlineView(GameObject go)
    {
        if (LevelInfoManager.GetSelectedLevelInfo().ChapterId == 9)
        {
            //level  exam
            ViewOnline.Show(null, resultView.parentPan, ViewOnline.TabEnum.Exam, ViewOnline.CurrentLevel, LevelInfoManager.GetSelectedLevelInfo().Id);
        }
        else
        {
            ViewOnline.Show(null, resultView.parentPan, ViewOnline.TabEnum.Level, LevelInfoManager.GetSelectedLevelInfo().Id, ViewOnline.CurrentExam);
        }
        
    }

    public override void Back(GameObject button)
    {
        delBack(button);
    }

    /// <summary>
    /// The prefab is instantiated and moved to 10000, 10000. Init runs immediately, so the result
    /// is analysed before the caller gets the controller back.
    /// </summary>
    public static AbstractController Create(RaceRegister[] registers)
    {
        GameObject asset = (GameObject)GameObject.Instantiate(Resources.Load("Prefab/View/NewViewResult"));

        asset.transform.localPosition = new Vector3(10000, 10000, 0);

        asset.GetComponent<NewResultController>().Init(registers);

        return asset.GetComponent<NewResultController>();
    }
}
