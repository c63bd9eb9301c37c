using UnityEngine;

/// <summary>
/// The exam's part of the result screen, beside NewResultView. A won exam of the rank after the
/// player's raises PlayerInfoData.PlayerLevel to it, pays that rank's coins and EXP coins and
/// shows the rank-up panel (PanGradeShowResult) in place of the result's usual panels; every
/// other result shows the usual panels and leaves the rank as it was.
/// </summary>
public class GradeResult : MonoBehaviour
{
    /// <summary>
    /// The rank-up panel, hidden until an exam is won.
    /// </summary>
    public PanGradeShowResult panelGrade;

    /// <summary>
    /// The result screen's usual panels.
    /// </summary>
    public GameObject container;

    /// <summary>
    /// Only the next rank's exam raises the rank, so an exam of a rank already held pays nothing
    /// again.
    /// </summary>
    public void Init()
    {
        int next = PlayerInfoData.PlayerLevel + 1;
        GradeInfo info = GradeInfoManager.GetGradeInfoById(next);
        if (info.mId == next && info.mLevelId == LevelInfoManager.GetSelectedLevelInfo().Id)
        {
            PlayerInfoData.PlayerLevel = next;
            GameSettings.AddCountCoin(info.mRewardCoins);
            GameSettings.AddCountEXPCoin(info.mRewardEXPCoin);
        }
        container.SetActive(false);
        panelGrade.Init();
        panelGrade.gameObject.SetActive(true);
    }

    public void ShowContainer()
    {
        panelGrade.gameObject.SetActive(false);
        container.SetActive(true);
    }
}
