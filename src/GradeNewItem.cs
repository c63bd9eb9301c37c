/*
 * Shows one grade in a scrolling carousel and scales it by its distance from the centre. Init
 * stores the index, grade and parent PanGrade, then UpdateInfo sets the text, icon, lock and
 * completion markers from PlayerInfoData.PlayerLevel. It also routes the button to Select, which
 * asks PanGrade to scroll to this index. Every frame SetObjScale resizes and shifts the item using
 * tuning values held on AdController.
 */
using UnityEngine;

public class GradeNewItem : MonoBehaviour {

    private GradeInfo info;
    private PanGrade grade;
    public int index;

    public UILabel gradeName;
    public UILabel rewardCoin;
    public UILabel rewardEXPCoin;
    public UISprite gradeIcon;

    public GameObject lockobj;
    public GameObject rewardobj;

    public LabelButtonWidget thisButton;

    public GameObject complete;

    public void Init(int id,GradeInfo _info, PanGrade _grade)
    {
        this.index = id;
        this.info = _info;
        this.grade = _grade;
        UpdateInfo();
    }

    public void UpdateInfo()
    {
        // The first grade never shows a reward.
        if (index==0)
        {
            rewardobj.SetActive(false);
        }
        gradeName.text = info.mGradeName;
        rewardCoin.text = info.mRewardCoins.ToString();
        rewardEXPCoin.text = info.mRewardEXPCoin.ToString();
        gradeIcon.spriteName = info.mGradeIconName;
        // Grades more than one step past the player level are locked: with PlayerLevel 3, index 5
        // is locked and index 4 is not.
        if (index > PlayerInfoData.PlayerLevel+1)
            lockobj.SetActive(true);
        else
            lockobj.SetActive(false);


        // Reached grades show the complete marker and hide the reward.
        if (index <= PlayerInfoData.PlayerLevel)
        {
            complete.SetActive(true);
            rewardobj.SetActive(false);
        }
        else
            complete.SetActive(false);


        thisButton.SetDelegate(Select);
    }

    public void Select(GameObject go)
    {
        AudioManager.instance.PlayButtonOnClick();
        grade.SetScrollView(index);
    }

    void Update()
    {
        SetObjScale();
    }

    void SetObjScale()
    {
        var pos = transform.localPosition;
        // The item's horizontal distance from the list centre, counting the parent's scroll
        // offset.
        float distance = Mathf.Abs(grade.itemParent.transform.localPosition.x + pos.x);
        // Scale is molecule / (Denominator + distance), so the item shrinks as it moves away; with
        // molecule 100 and Denominator 100 the scale is 1 at the centre and 0.5 at distance 100.
        float scale = AdController.instance.molecule / (AdController.instance.Denominator + distance);
        transform.localScale = new Vector3(scale, scale, scale);
        var temp = transform.localPosition;
        // The vertical offset grows linearly, by PosY for every 100 units of distance.
        temp.y= AdController.instance.PosY * distance / 100;
        transform.localPosition = temp;
        
    }
}
