/*
 * Runs the grade panel. It builds one scrolling list item per row of GradeInfoData and fills the
 * labels for the player's current grade and the next one. It also keeps two separate cool-down
 * timers, each stored in PlayerPrefs as the text of the moment the wait ends. Init rebuilds the
 * list, scrolls to the next grade and then calls UpdateInfo. From then on, Update polls both
 * timers every frame: it sets PlayerInfoData.IsFreeTime to 1 when the free-challenge wait is over,
 * and it turns the EXP-coin button on or off. ResetTime and ResetEXPCoinTime start a wait, and the
 * Check and Get methods test it or format it.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class PanGrade : MonoBehaviour
{
    /// <summary>
    /// 保存给提示时间
    /// </summary>
    public static string date
    {
        set
        {
            // The end of the wait is stored as DateTime.ToString text under savedata_1. An empty
            // string means no wait has been started, and CheckTime treats that as ready.
            PlayerPrefs.SetString("savedata_1",value);
        }
        get
        {
            return PlayerPrefs.GetString ("savedata_1", "");
        }
    }
    //记录N20上次点击时间
    public static string EXPCoindate
    {
        set
        {
            // Uses the same scheme as date, under savedata_2. What it stores is the moment the
            // EXP-coin wait ends, not the moment of the click.
            PlayerPrefs.SetString("savedata_2",value);
        }
        get
        {
            return PlayerPrefs.GetString ("savedata_2", "");
        }
    }
    private GradeInfo curGradeInfo;
    private GradeInfo nextGradeInfo;
    private int grade;
    public UISprite playerIcon;
    public UILabel playerName;
    public UILabel currentGradeName;
    public UILabel nextGradeName;
    public UILabel rewardCoin;
    public UILabel rewardN20;
    public UILabel comeOnWords;
    public UILabel ticketCoin;

    public GameObject button;

    public GameObject challengeFree;
    public GameObject challengeButton;
    public GameObject challengeFreeAdsButton;
    public UIButton btn_EXPCoin;
    public UILabel btn_EXPCointime;

    public GameObject countTime;
    public UILabel time;
    public UISprite curGradeIcon;
    public UISprite nextGradeIcon;
    public float coolTime;
    /// <summary>
    /// Awake copies coolTime here so that the static ResetTime can read it. Until an instance has
    /// run Awake this is 0, and a wait started then would end at once.
    /// </summary>
    public static float _coolTime;
    public GameObject noClick;

    /*********滑动列表***************/
    public UIGrid grid;
    public UICenterOnChild center;
    public GameObject itemParent;
    bool setScroll = true;
    public List<GradeNewItem> newItems = new List<GradeNewItem>();

    void Awake()
    {
        _coolTime = coolTime;
        if (PlayerPrefs.GetInt("haaaaaaa", 0) == 0)
        {
            PlayerPrefs.SetInt("haaaaaaa", 1);
        }
    }

    /// <summary>
    /// 创建段位item并初始话
    /// </summary>
    public void CreateGradeInfo()
    {
        // The list must start empty because the loop indexes newItems[i] to match data row i, and
        // the grid holds only the new items.
        if (newItems.Count > 0)
        {
            foreach (GradeNewItem item in newItems)
            {
                // Destroy only takes effect at the end of the frame, so each item is detached
                // first. Otherwise grid.Reposition below would still lay out the old items.
                item.transform.parent = null;
                Destroy(item.gameObject);
            }
            newItems.Clear();
        }
        for (int i = 0; i < GradeInfoData.datas.Length; i++)
        {
            GameObject go = Instantiate(Resources.Load("prefab/component/GradingItem")) as GameObject;
            go.transform.parent = grid.transform;
            // Setting parent keeps the prefab's world scale, so the local scale is reset to one to
            // match the grid.
            go.transform.localScale = Vector3.one;
            newItems.Add(go.GetComponent<GradeNewItem>());
            newItems[i].Init(i, GradeInfoData.datas[i], this);
        }
        grid.Reposition();
        SetScrollView(-1);

    }


    public void Init()
    {
        CreateGradeInfo();
        grade = PlayerInfoData.PlayerLevel;
        curGradeInfo = GradeInfoManager.GetGradeInfoById(grade);
		// The reward, cost and next-name labels all come from the grade one above the player's
		// current grade.
		nextGradeInfo = GradeInfoManager.GetGradeInfoById(grade + 1);
		playerIcon.spriteName = "Avatar_" + GameSettings.AvatarIndex;
		playerName.text = GameSettings.HeroName;
		currentGradeName.text = curGradeInfo.mGradeName;
		nextGradeName.text = nextGradeInfo.mGradeName;
		rewardCoin.text = nextGradeInfo.mRewardCoins.ToString();
		rewardN20.text = nextGradeInfo.mRewardEXPCoin.ToString();
		comeOnWords.text = curGradeInfo.mComeOnWords;

        // An empty icon name leaves the sprite as it already was.
        if ("" != curGradeInfo.mGradeIconName)
            curGradeIcon.spriteName = curGradeInfo.mGradeIconName;

        if ("" != nextGradeInfo.mGradeIconName)
            nextGradeIcon.spriteName = nextGradeInfo.mGradeIconName;

        ticketCoin.text = nextGradeInfo.mCostCoin.ToString();
        UpdateInfo();
    }

    public void SetScrollView(int id)
    {
        if (id == -1)
            id = PlayerInfoData.PlayerLevel+1;
        Vector3 pos = Vector3.zero;
        // Items sit left to right at id * cellWidth, so the panel moves the opposite way. With
        // PlayerLevel 3 and id -1, the id becomes 4, and with cellWidth 200 the target x is -800.
        float x = id * grid.cellWidth;
        pos.x = -x;

        SpringPanel.Begin(grid.transform.parent.gameObject, pos, 13);
        // The challenge button shows only for the grade directly above the player's. Grades
        // already passed and grades further ahead hide it.
        if (id <= PlayerInfoData.PlayerLevel)
        {
            button.SetActive(false);
        }
        else if (id == PlayerInfoData.PlayerLevel + 1)
        {
            button.SetActive(true);
        }
        else
        {
            button.SetActive(false);
        }
    }

    public void UpdateButtonInfo()
    {
        // When no item is centred yet, the button is left as it is.
        if (center.centeredObject == null)
            return;
        if (center.centeredObject.GetComponent<GradeNewItem>().index <= PlayerInfoData.PlayerLevel)
        {
            button.SetActive(false);
        }
        else if (center.centeredObject.GetComponent<GradeNewItem>().index == PlayerInfoData.PlayerLevel + 1)
        {
            button.SetActive(true);
        }
        else
        {
            button.SetActive(false);
        }
    }



    public void UpdateInfo()
    {
        ticketCoin.gameObject.SetActive(true);
        // IsFreeTime 1 makes the free ad button clickable and hides the countdown and the noClick
        // blocker. Any other value reverses all three.
        if (PlayerInfoData.IsFreeTime == 1)
        {
            challengeFreeAdsButton.GetComponent<UIButton>().enabled = true;
            countTime.SetActive(false);
            noClick.SetActive(false);
        }
        else
        {
            challengeFreeAdsButton.GetComponent<UIButton>().enabled = false;
            countTime.SetActive(true);
            noClick.SetActive(true);
        }
    }

    //重置时间
    public static void ResetTime()
    {
        // For example, calling this at 12:00 with _coolTime 30 stores an end time of 12:30.
        DateTime futureDate = DateTime.Now.AddMinutes(_coolTime);
        date = futureDate.ToString();
    }

    void Update()
    {
        // This timer is only polled while a wait is running. Once IsFreeTime is 1, the block is
        // skipped until the flag is set back to 0.
        if (PlayerInfoData.IsFreeTime == 0)
        {
            if (CheckTime())
            {
                challengeFree.SetActive(true);
                countTime.SetActive(false);
                PlayerInfoData.IsFreeTime = 1;
                UpdateInfo();
            }
            else
            {
                challengeFree.SetActive(false);
                countTime.SetActive(true);
                time.text = GetCoolTime();
            }
        }
        //按钮倒计时10分钟
        if (CheckExpCoinTime())
        {
            // The EXP-coin button is checked every frame, whatever IsFreeTime holds.
            btn_EXPCoin.enabled = true;
            btn_EXPCointime.gameObject.SetActive(false);
        }
        else
        {
            btn_EXPCoin.enabled = false;
            btn_EXPCointime.text = GetEXPCoinCoolTime();
            btn_EXPCointime.gameObject.SetActive(true);
        }
    }

    //重置时间
    public static void ResetEXPCoinTime()
    {
        // This wait is fixed at 10 minutes instead of using _coolTime.
        DateTime futureDate = DateTime.Now.AddMinutes(10);
        EXPCoindate = futureDate.ToString();
    }
    //判断冷却时间是否已到
    public static bool CheckExpCoinTime()
    {
        // An empty string means no wait was ever started, so the button counts as available.
        if (EXPCoindate == "") {
						return true;
				}
        if (DateTime.Parse(EXPCoindate).CompareTo(DateTime.Now) <= 0)
        {
            return true;
        }
        return false;
    }
    //获取CD并转成时分秒
    public static string GetEXPCoinCoolTime()
    {
        // Takes the hour, minute and second parts of the time left and pads each one-digit
        // non-negative value with a zero. With 9 minutes 5 seconds left the result is 00:09:05.
        TimeSpan t = (DateTime.Parse(EXPCoindate) - DateTime.Now);
        float hour = t.Hours;
        float minute = t.Minutes;
        float sec = t.Seconds;
        string h = hour.ToString();
        string m = minute.ToString();
        string s = sec.ToString();

        if (hour >= 0 && hour < 10)
            h = "0" + hour.ToString();
        if (minute >= 0 && minute < 10)
            m = "0" + minute.ToString();
        if (sec >= 0 && sec < 10)
            s = "0" + sec.ToString();

        return h + ":" + m + ":" + s;
    }


    //判断冷却时间是否已到
    public static bool CheckTime()
    {
        if (date == "")
        {
            return true;
        }
        if (DateTime.Parse(date).CompareTo(DateTime.Now) <= 0)
        {
            return true;
        }
        return false;
    }
    //获取CD并转成时分秒
    public string GetCoolTime()
    {
        TimeSpan t = (DateTime.Parse(date) - DateTime.Now);
        float hour = t.Hours;
        float minute = t.Minutes;
        float sec = t.Seconds;
        string h = hour.ToString();
        string m = minute.ToString();
        string s = sec.ToString();

        if (hour >= 0 && hour < 10)
            h = "0" + hour.ToString();
        if (minute >= 0 && minute < 10)
            m = "0" + minute.ToString();
        if (sec >= 0 && sec < 10)
            s = "0" + sec.ToString();
        string result = h + ":" + m + ":" + s;
        // Once the padded text reads 00:00:00, UpdateVideoTimeAndButton sets the flag one second
        // later. Update keeps calling this method while the text reads zero, so several calls may
        // be queued, and each one sets the same value.
        if (h == "00" && m == "00" && s == "00")
        {
            Invoke("UpdateVideoTimeAndButton", 1);
        }
        return result;
    }
    public void UpdateVideoTimeAndButton()
    {
        PlayerInfoData.IsFreeTime = 1;
    }
}
