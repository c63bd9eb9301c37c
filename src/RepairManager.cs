/*
 * Shows and drives a car's repair panel across three states kept on CarInfo: no repair needed,
 * needs repair, and repairing. Init copies the car's condition and state, raises a negative
 * condition to 0 and completes a repair whose finish time has passed. UpdateInfo then picks the
 * matching view and binds the time button. A timed repair stores a finish time of three seconds
 * per missing condition point, and Update counts down to it. A rewarded video, or paying
 * RepairCoin (in EXP coins below 100, in coins otherwise), ends the repair at once.
 */
using System;
using UnityEngine;

public class RepairManager : MonoBehaviour {

    public LabelButtonWidget btn_VideoRepair;
    public LabelButtonWidget btn_TimeRepair;
    public UILabel coolTime;
    public GameObject[] repairLabel;
    public GameObject[] finishLabel;

    public UISprite stateSprite;
    public GameObject lossOver;

    public GameObject needRepairObj;
    public GameObject noNeedRepairObj;
    public GameObject repairingObj;

    public GameObject repairCoin;
    public GameObject repairExpCoin;
    public UILabel coinLabel;
    public UILabel ExpCoinLabel;

    /// <summary>
    /// Repair results are written back through this CarInfo's CarState, RepairState and RepairTime.
    /// </summary>
    private CarInfo info;

    /// <summary>
    /// Condition out of 100: Init raises a negative value to 0, and 100 means fully repaired.
    /// </summary>
    public int carStateNum;
    public repairState state;
    private string overTime;

    private int minute;
    private string str_minute;
    private int second;
    private string str_second;

    private NewResultView resultView;
    private PanMainView mainView;

    public void Init(CarInfo _info,NewResultView resultView,PanMainView mainView)
    {
        info = _info;
        this.resultView = resultView;
        this.mainView = mainView;

        carStateNum = _info.CarState;

        // The stored value is raised to 0 as well, so later fill and time calculations start from
        // zero.
        if (carStateNum<0)
        {
            carStateNum = 0;
            _info.CarState = 0;
        }

        state = _info.RepairState;
        overTime = _info.RepairTime;

        if (state==repairState.repair_ing )
        {
            // If the saved finish time passed while the panel was closed, the car is restored to
            // 100 and the state is read again from info.RepairState.
            if (DateTime.Compare(DateTime.Now, DateTime.Parse(info.RepairTime)) >= 0)
            {
                info.CarState = 100;
                carStateNum = info.CarState;
                state = info.RepairState;
            }
        }
       
        // The video button keeps one handler; only the time button's handler changes with the
        // state in UpdateInfo.
        btn_VideoRepair.SetDelegate(Btn_VideoRepairClick);
       
        UpdateInfo();
    }

    public void UpdateInfo()
    {
        if (state==repairState.noNeedRepair)
        {
            UpdateNoNeedRepair();
        }
        else if (state == repairState.repair_ing)
        {
            // While a repair runs, the time button becomes the pay-to-finish button.
            btn_TimeRepair.SetDelegate(Btn_MoneyFinishClick);

            UpdateRepairing();
        }
        else if (state == repairState.needRepair)
        {
            btn_TimeRepair.SetDelegate(Btn_TimeRepairClick);
            UpdateNeedRepair();
        }
    }

    public void UpdateNoNeedRepair()
    {
        btn_TimeRepair.gameObject.SetActive(false);
        btn_VideoRepair.gameObject.SetActive(false);

        stateSprite.fillAmount = 1;

        lossOver.SetActive(false);

        needRepairObj.SetActive(false);
        noNeedRepairObj.SetActive(true);
        repairingObj.SetActive(false);
    }

    public void UpdateRepairing()
    {
        btn_TimeRepair.gameObject.SetActive(true);
        btn_VideoRepair.gameObject.SetActive(true);
        for (int i = 0; i < repairLabel.Length; i++)
        {
            repairLabel[i].SetActive(false);
        }
        for (int i = 0; i < finishLabel.Length; i++)
        {
            finishLabel[i].SetActive(true);
        }

        lossOver.SetActive(false);

        needRepairObj.SetActive(false);
        noNeedRepairObj.SetActive(false);
        repairingObj.SetActive(true);

        // A RepairCoin below 100 is priced in EXP coins and anything else in coins: 80 shows on
        // the EXP label and 150 on the coin label. Btn_MoneyFinishClick uses the same split.
        if (info.RepairCoin<100)
        {
            repairCoin.SetActive(false);
            repairExpCoin.SetActive(true);
            ExpCoinLabel.text = info.RepairCoin.ToString();
        }
        else
        {
            repairCoin.SetActive(true);
            repairExpCoin.SetActive(false);
            coinLabel.text = info.RepairCoin.ToString();

        }
    }

    public void UpdateNeedRepair()
    {
        repairCoin.SetActive(false);
        repairExpCoin.SetActive(false);
        btn_TimeRepair.gameObject.SetActive(true);
        btn_VideoRepair.gameObject.SetActive(true);
        for (int i = 0; i < repairLabel.Length; i++)
        {
            repairLabel[i].SetActive(true);
        }
        for (int i = 0; i < finishLabel.Length; i++)
        {
            finishLabel[i].SetActive(false);
        }

        needRepairObj.SetActive(true);
        noNeedRepairObj.SetActive(false);
        repairingObj.SetActive(false);

        // A condition of 0 shows lossOver and also hides the normal retry button on the result
        // screen.
        if (carStateNum <= 0)
        {
            if (lossOver != null)
            {
                lossOver.SetActive(true);
            }
        }
        else
        {
            if (lossOver != null)
            {
                lossOver.SetActive(false);
            }
        }

        if (resultView!=null)
        {
            if (carStateNum<=0)
            {
                resultView.btnRetry_normal.gameObject.SetActive(false);
            }
        }


        // A condition of 40 fills the bar to 0.4.
        stateSprite.fillAmount = carStateNum / 100f;

        // Three seconds per missing point: condition 40 gives (100 - 40) * 3 = 180 seconds, so
        // minute 3 and second 0, shown as 00:03:00.
        int nextTime = (100 - carStateNum)*3;

        minute = nextTime / 60;
        str_minute = "0" + minute.ToString();

        second = nextTime - minute * 60;
        if (second < 10)
        {
            str_second = "0" + second.ToString();
        }
        else
        {
            str_second = second.ToString();
        }

        coolTime.text = "00:" + str_minute + ":" + str_second;
    }

    private void Update()
    {
        if (state==repairState.repair_ing)
        {

            // RepairTime is parsed every frame from the string that DateTime.ToString wrote in
            // Btn_TimeRepairClick.
            if (DateTime.Compare(DateTime.Now,DateTime.Parse(info.RepairTime))<0)
            {
                TimeSpan timeSpan = DateTime.Parse(info.RepairTime) - DateTime.Now;

                // The longest repair is 100 * 3 = 300 seconds, so the Minutes and Seconds parts
                // cover it, with hours fixed at 00.
                minute = timeSpan.Minutes;
                second = timeSpan.Seconds;

                if (minute<10)
                {
                    str_minute = "0" + minute.ToString();
                }
                else
                {
                    str_minute = minute.ToString();
                }
                if (second< 10)
                {
                    str_second = "0" + second.ToString();
                }
                else
                {
                    str_second = second.ToString();
                }
                coolTime.text = "00:" + str_minute+":"+str_second;
            }
            else
            {

                // Once the finish time passes, the car is set to full condition and the panel
                // switches to the no-repair view.
                info.CarState = 100;
                state = repairState.noNeedRepair;
                UpdateInfo();
            }
        }
    }

    public void ShowRepair()
    {
        gameObject.SetActive(true);
    }

    public void HideRepair()
    {
        gameObject.SetActive(false);
    }

    public void Btn_VideoRepairClick(GameObject go)
    {
        AudioManager.instance.PlayRepairCar();
        AdTool.AdShowType type;
        // A video during a repair finishes it with VideoAd15; otherwise it repairs the car
        // outright with VideoAd14. Each case logs its own analytics event.
        if (state==repairState.repair_ing)
        {
            type = AdTool.AdShowType.VideoAd15;
            GMGSDK.SendStreamEvent("car_finish_video", null, false);
            GMGSDK.sendFBEvent("car_finish_video");
        }
        else
        {
            type = AdTool.AdShowType.VideoAd14;
            GMGSDK.SendStreamEvent("car_repair_video", null, false);
            GMGSDK.sendFBEvent("car_repair_video");
        }

        AdTool.ShowAdAndVideo(type, 999, ReWard);
    }

    public void ReWard(bool isTrue, PushType type, AdPlayResultCode code, int ss)
    {
        // Only a successful ad result restores the car; any other result leaves the state
        // unchanged.
        if (isTrue == true)
        {
            info.CarState = 100;
            state = repairState.noNeedRepair;
            UpdateInfo();
        }
    }

    public void Btn_TimeRepairClick(GameObject go)
    {
        GMGSDK.SendStreamEvent("car_repair", null, false);
        GMGSDK.sendFBEvent("car_repair");
        AudioManager.instance.PlayRepairCar();
        // The finish time is now plus three seconds per missing point, saved as a string:
        // condition 70 gives 90 seconds.
        info.RepairTime = DateTime.Now.AddSeconds((100 - info.CarState) * 3).ToString();
        info.RepairState = repairState.repair_ing;
        state = repairState.repair_ing;
        // The normal retry button is hidden on the result screen once a repair starts.
        if (resultView!=null)
        {
            resultView.btnRetry_normal.gameObject.SetActive(false);
        }
        UpdateInfo();
    }
    public void Btn_MoneyFinishClick(GameObject go)
    {
        GMGSDK.SendStreamEvent("car_finish", null, false);
        GMGSDK.sendFBEvent("car_finish");
        AudioManager.instance.PlayRepairCar();
        if (info.RepairCoin<100)
        {
            // The repair finishes only if the deduction reports success; on success the title bar
            // is refreshed with the new balance.
            bool result = GameSettings.SubCountEXPCoin(info.RepairCoin);
            if (result==true)
            {
                info.CarState = 100;
                state = repairState.noNeedRepair;
                UpdateInfo();
                NewTitleBarInfoWidget.UpdateDataAfterGetReward();
            }
        }
        else
        {
            bool result = GameSettings.SubCountCoin(info.RepairCoin);

            if (result == true)
            {
                info.CarState = 100;
                state = repairState.noNeedRepair;
                UpdateInfo();

                NewTitleBarInfoWidget.UpdateDataAfterGetReward();

            }
        }
        
    }

}
