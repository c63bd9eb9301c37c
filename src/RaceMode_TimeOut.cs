/*
 * Race mode with a countdown that starts from the third entry of the selected level's
 * TimeLimitPassStandard. Update subtracts frame time and shows whole seconds as mm:ss. Once the
 * count drops below zero, it kicks racers out for running over time and adds a full limit back, so
 * the clock starts again. After the race finishes, the timer label is hidden.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class RaceMode_TimeOut : RaceMode
{
	private float time;
	public RaceMode_TimeOut (RaceUI_NGUI raceUI, String spriteName, String strTip) : base(raceUI, spriteName, strTip)
    {
        time = LevelInfoManager.GetSelectedLevelInfo().TimeLimitPassStandard[2];
        raceUI.UpdatePositionInfo();
        UpdateWatchInfo(0);
    }
	public override void Reset()
	{
		base.Reset();
		time=LevelInfoManager.GetSelectedLevelInfo().TimeLimitPassStandard[2];
        raceUI.UpdatePositionInfo();
    }
	
	public void UpdateWatchInfo(int lap)
	{
	}

	public override void Update(float deltaTime)
	{
        if (RaceManager.isFinish == true)
        {
            raceUI.remainTime.gameObject.SetActive(false);
            return;
        }
        if (time > 0)
		{
			time -= deltaTime;
			// The cast truncates, so 61.7 seconds left shows as 01:01.
			SetLabel((int)time);
		}
        else if (time < 0)
        {
            raceMgr.KickoutRacersByTime(RaceManager.StopRoundState.BecausePlayerTimeOver);
            // Adding the limit instead of resetting to it keeps the overshoot: at -0.2 with a 120
            // limit the clock resumes at 119.8.
            time += LevelInfoManager.GetSelectedLevelInfo().TimeLimitPassStandard[2];
        }
	}
	
	public void SetLabel(int _time)
    {
        int minute = (_time / 60);
        int second = (_time - minute * 60);
        String Str_min = minute.ToString();
        String Str_second = second.ToString();

        if (minute < 10)
        {
            Str_min = "0" + minute.ToString();
        }
        if (second <10)
        {
            Str_second = "0" + second.ToString();
        }
        raceUI.remainTime.gameObject.SetActive(true);

        raceUI.remainTime.text = Str_min + ":"+Str_second;
	}

}
