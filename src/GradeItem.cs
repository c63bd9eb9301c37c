/*
 * Fills one row of the grade list with a grade's coin and EXP rewards, name and icon. The row for
 * the player's current grade is marked selected, turns on the avatar object and sends its
 * description to the PanGradeRule. SetSelect lets the rule panel move the selection and
 * description to another row later.
 */
using UnityEngine;


public class GradeItem : MonoBehaviour {

    private GradeInfo info;

    private PanGradeRule rule;

    public UILabel rewardCoin;
    public UILabel rewardN20;
    public UILabel gradeName;

    public UISprite playerIcon;
    public UILabel playerName;
    public GameObject select;
    public UISprite gradeIcon;

    public void Init(GradeInfo _info, GradeInfo curGrade, PanGradeRule rile)
    {
        this.info = _info;
        rule = rile;
        rewardCoin.text = info.mRewardCoins.ToString();
        rewardN20.text = info.mRewardEXPCoin.ToString();
        gradeName.text = info.mGradeName;

        // An empty icon name keeps whatever sprite the prefab already shows.
        if (info.mGradeIconName!="")
        {
            gradeIcon.spriteName = info.mGradeIconName;
        }
        

        if (curGrade == info)
        {
            select.SetActive(true);
            // The avatar sprite name is set, but its renderer stays disabled and the name label is
            // hidden.
            playerIcon.enabled = false;
            playerIcon.gameObject.SetActive(true);
            playerIcon.spriteName = "Avatar_" + GameSettings.AvatarIndex;
            playerName.text = GameSettings.HeroName;
            playerName.gameObject.SetActive(false);
            rule.SetDescribe(info.mDescribe);
        }
        else
        {
            select.SetActive(false);
            playerIcon.gameObject.SetActive(false);
        }
    }

    public void SetSelect(bool istrue)
    {
        if (istrue)
        {
            select.SetActive(true);
            rule.SetDescribe(info.mDescribe);
        }
        else
        {
            select.SetActive(false);
        }
    }


}
