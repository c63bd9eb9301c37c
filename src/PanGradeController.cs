using UnityEngine;

/// <summary>
/// The exam ladder (the common scene's panel 2, prefab Prefab/View/ViewGrade): the ranks with
/// their rewards (PanGrade), the rules list (PanGradeRule) and the header (PanGradeTop), filled
/// each time the panel opens, and the way back to the main panel. The next rank's exam is tried
/// free while PlayerInfoData.IsFreeTime is 1, for EXP coins once in ten minutes, or with a ticket
/// bought with the rank's coins (GradeInfo.mCostCoin); it starts as a level race does.
/// </summary>
public class PanGradeController : AbstractController
{
    public NewTitleBarInfoWidget titleBar;
    public PanGrade panGrade;
    public PanGradeRule panGradeRule;
    public PanGradeTop panGradeTop;

    /// <summary>
    /// The EXP coins an exam costs through the EXP-coin button.
    /// </summary>
    public int challengeEXPCoin;

    private CommonController mCommonController;

    void Awake()
    {
        // The ladder's centring tells the challenge button which rank it stopped on.
        panGrade.center.onFinished = panGrade.UpdateButtonInfo;
    }

    void Start()
    {
        PushView(this);
        titleBar.btnBack.SetDelegate(Back);
        titleBar.SetNeededController(this, mCommonController);
    }

    /// <summary>
    /// Fills the header, the rules and the ladder for the player's rank. The cards are named by
    /// rank so each can be told apart.
    /// </summary>
    public void Init(CommonController controller)
    {
        mCommonController = controller;
        panGradeTop.Init();
        panGradeRule.Init();
        panGrade.Init();
        foreach (GradeNewItem item in panGrade.newItems)
        {
            item.name = "GradingItem" + item.index;
        }
    }

    /// <summary>
    /// The free try: it is used up for PanGrade's cool-down, then the exam starts. Its button
    /// takes no tap while the cool-down runs.
    /// </summary>
    public void Btn_ChallengeFree()
    {
        AudioManager.instance.PlayButtonOnClick();
        PlayerInfoData.IsFreeTime = 0;
        PanGrade.ResetTime();
        panGrade.UpdateInfo();
        StartExam();
    }

    /// <summary>
    /// A ticket for the next rank's exam, bought with its coins; too few coins start nothing.
    /// </summary>
    public void Btn_ChallengeTicket()
    {
        AudioManager.instance.PlayButtonOnClick();
        GradeInfo next = GradeInfoManager.GetGradeInfoById(PlayerInfoData.PlayerLevel + 1);
        if (!GameSettings.SubCountCoin(next.mCostCoin))
        {
            ToastWidget.Toast(gameObject, string.Format(i18n.GetString(642), TypeInfoData.datas[BuyInfoModel.TYPE_COIN].TypeName));
            return;
        }
        LevelInfoManager.BuyExam(next.mLevelId);
        StartExam();
    }

    /// <summary>
    /// The exam for EXP coins, then ten minutes before the button takes a tap again.
    /// </summary>
    public void Btn_ChallengeEXPCoin()
    {
        AudioManager.instance.PlayButtonOnClick();
        if (!GameSettings.SubCountEXPCoin(challengeEXPCoin))
        {
            ToastWidget.Toast(gameObject, string.Format(i18n.GetString(642), TypeInfoData.datas[BuyInfoModel.TYPE_EXPCOIN].TypeName));
            return;
        }
        PanGrade.ResetEXPCoinTime();
        StartExam();
    }

    /// <summary>
    /// Selects the next rank's exam level and starts it as the garage starts a level race.
    /// </summary>
    private void StartExam()
    {
        SceneConstant.isAwardRank = false;
        UMengConstant.CheckFirstClickLoading();
        LevelInfoManager.SetSelectedLevelInfo(GradeInfoManager.GetGradeInfoById(PlayerInfoData.PlayerLevel + 1).mLevelId);
        LevelInfo info = LevelInfoManager.GetSelectedLevelInfo();
        RaceGhostManager.currentLevelInfo = info;
        AIInfo[] aiInfos = AIInfoManager.GetAIInfosByLevelId(info.Id);
        VehicleInfo player = new VehicleInfo(true, GameSettings.HeroName, GameSettings.HeroHead, CarInfoManager.GetCurrentCarInfo());
        // Racer count is the AI count plus one for the player.
        RaceGhostManager.StartNornalLevel(RaceConfig.GetLevelConfig(info, player), player, aiInfos.Length + 1, true);
    }

    /// <summary>
    /// Back to the main panel; the ladder is built anew at its next opening.
    /// </summary>
    public override void Back(GameObject button)
    {
        AudioManager.instance.PlayButtonOnClick();
        SceneConstant.ReplaceScene(this, 2, 1);
        Remove();
    }

    public static void Create(CommonController commonController)
    {
        GameObject view = Instantiate(Resources.Load("Prefab/View/ViewGrade")) as GameObject;
        view.GetComponent<PanGradeController>().Init(commonController);
    }
}
