/*
 * Shows the grade result screen. Init fills in the grade name, the icon and the static msg text,
 * and blanks the reward labels. OnEnable plays the win sound and starts the icon scale tween, and
 * the other ShowTween methods run the later animations. ShowTween_Btn starts a coroutine that
 * counts both rewards up in AdController.instance.addCount steps and then sets the exact amounts.
 * UpdateCoin replaces the shown amounts with doubled figures.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// 段位结算
/// </summary>
public class PanGradeShowResult : MonoBehaviour
{
    public static string msg;
    public UISprite gradeIcon;
    public UILabel gradeName;
    public UILabel time;
    public UILabel rewardCoin;
    public UILabel rewardN20;

    //看视频双倍
    public GameObject double_1;
    public GameObject double_2;

    public float _time = 0.5f;

    public void Init()
    {
        GradeInfo info = GradeInfoManager.GetGradeInfoById(PlayerInfoData.PlayerLevel);
        gradeName.text = info.mGradeName;

        // Blanked so that the count-up in DelayAddCoins starts from an empty label.
        rewardCoin.text = "";
        rewardN20.text = "";
        time.text = msg;
        if ("" != info.mGradeIconName)
            gradeIcon.spriteName = info.mGradeIconName;

    }
    public void ShowTween_start()
    {
        tweenScale_Icon.enabled = true;
    }
    bool iconTweenStarted = false;
    public TweenPosition tweenPos_Icon;
    public TweenScale tweenScale_Icon;
    public void ShowTween_Icon()
    {
        // The flag is never cleared in this class, so the icon sequence runs only once per
        // component.
        if (!iconTweenStarted)
        {
            iconTweenStarted = true;
            tweenPos_Icon.delay = _time;
            tweenScale_Icon.delay = _time;
            // The tween's old end value becomes its start, and the icon now scales back to one.
            // For example, a tween to (2,2,2) now runs from (2,2,2) to (1,1,1), after a delay of
            // _time seconds.
            tweenScale_Icon.from = tweenScale_Icon.to;
            tweenScale_Icon.to = Vector3.one;
            tweenScale_Icon.Reset();
            tweenScale_Icon.PlayForward();
            tweenPos_Icon.PlayForward();
        }
    }

    public TweenPosition tweenPos_title;
    public TweenPosition tweenPos_btn;
    public TweenPosition tweenPos_reward;
    public void ShowTween_Title_Reward()
    {
        tweenPos_title.enabled = true;
        tweenPos_title.PlayForward();
        tweenPos_reward.enabled = true;
        tweenPos_reward.PlayForward();
    }
    public void ShowTween_Btn()
    {
        Delay();
        tweenPos_btn.enabled = true;
        tweenPos_btn.PlayForward();
    }

    public void Delay()
    {
        AddCoinsDelay();
        AudioManager.instance.PlayAddCoin();
    }

    /// <summary>
    /// 加币
    /// </summary>
    public void AddCoinsDelay()
    {
        GradeInfo info = GradeInfoManager.GetGradeInfoById(PlayerInfoData.PlayerLevel);
        // Each step is the reward divided by addCount. For example, 100 coins over 4 steps shows
        // 25, 50, 75 and then 100.
        float coinStep = info.mRewardCoins / AdController.instance.addCount;
        float expCoinStep = info.mRewardEXPCoin / AdController.instance.addCount;
        StartCoroutine(DelayAddCoins(coinStep, expCoinStep));
    }
    IEnumerator DelayAddCoins(float coinStep, float expCoinStep)
    {
        float coin_1 = 0f;
        float coin_2 = 0f;
        for (int i = 0; i < AdController.instance.addCount; i++)
        {
            coin_1 += coinStep;
            // Values are shown truncated to integers. After the loop both labels are set to the
            // exact reward, so any rounding leftover is replaced.
            rewardCoin.text = ((int)coin_1).ToString();
            coin_2 += expCoinStep;
            rewardN20.text = ((int)coin_2).ToString();
            yield return new WaitForSeconds(AdController.instance.spaceTime);
        }
        GradeInfo info = GradeInfoManager.GetGradeInfoById(PlayerInfoData.PlayerLevel);
        rewardCoin.text = info.mRewardCoins.ToString();
        rewardN20.text = info.mRewardEXPCoin.ToString();


        StopCoroutine(DelayAddCoins(0, 0));



    }

    public void UpdateCoin()
    {
        GradeInfo info = GradeInfoManager.GetGradeInfoById(PlayerInfoData.PlayerLevel);
        double_1.SetActive(false);
        double_2.SetActive(false);
        // Only the labels are doubled here, and both double buttons are hidden.
        rewardCoin.text = (2 * info.mRewardCoins).ToString();
        rewardN20.text = (2 * info.mRewardEXPCoin).ToString();
    }


    void OnEnable()
    {
        AudioManager.instance.PlayExamWin();
        ShowTween_start();
    }
}
