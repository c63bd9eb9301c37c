/*
 * Fills the top bar of the grade screen with the player's avatar and name and the current grade's
 * name, description and icon, looking the grade up by PlayerInfoData.PlayerLevel. An empty icon
 * name leaves the sprite unchanged.
 */
using UnityEngine;
/// <summary>
/// 段位段位界面上面显示部分
/// </summary>
public class PanGradeTop : MonoBehaviour
{
	public UISprite playerIcon;
	public UILabel playerName;
	public UILabel gradeName;
	public UILabel describe;
    public UISprite gradeIcon;



    public void Init()
    {
        int grade = PlayerInfoData.PlayerLevel;


        playerIcon.spriteName = "Avatar_" + GameSettings.AvatarIndex;
		playerName.text = GameSettings.HeroName;
        gradeName.text = GradeInfoManager.GetGradeInfoById(grade).mGradeName;
		describe.text = GradeInfoManager.GetGradeInfoById(grade).mDescribe;
        if ("" != GradeInfoManager.GetGradeInfoById(grade).mGradeIconName)
            gradeIcon.spriteName = GradeInfoManager.GetGradeInfoById(grade).mGradeIconName;
        
    }
}
