/*
 * Race mode that ends the race once the watched car's total time passes the level limit, taken
 * from the third TimeLimitPassStandard entry. While the race runs and the checkpoint manager
 * exists, it shows the checkpoint manager's remaining time as mm:ss. Below 30 seconds it colours
 * the label and plays a warning once. At 9 seconds or less it starts the ten-second countdown
 * widget. Reset clears the warning flag so it can fire again in the next race.
 */
using System;
using UnityEngine;

public class RaceMode_TotalTime : RaceMode
{
    private int lastTime = 0;
    
	private float timeLimitation;
    bool canChange = true;

	public RaceMode_TotalTime(RaceUI_NGUI raceUI , string spriteName, string strTip): base(raceUI , spriteName, strTip)
	{
        timeLimitation = LevelInfoManager.GetSelectedLevelInfo().TimeLimitPassStandard[2];
	}

	public override void Reset()
	{
		base.Reset();
		lastTime = 0;
        canChange = true;
	}

	

    public override void Update(float deltaTime)
    {
        if (RaceManager.isFinish == true)
        {
            return;
        }
        // Without a checkpoint manager there is no remaining time to show, so the frame is
        // skipped.
        if (RaceManager.instance.cpm == null)
        {
            return;
        }
       
        if (watchCar.totalTime > timeLimitation)
        {
            raceMgr.Finished(RaceManager.StopRoundState.BecausePlayerTimeOver);
        }
        // Adding 1 before truncating rounds up, so 4.2 seconds left shows as 5.
        int time = (int)(RaceManager.instance.cpm.LeftTime + 1);

        if (time >= 0)
        {
            lastTime = time;
            SetLabel(lastTime);
            if (lastTime <= 9)
            {
                // The countdown starts only while its object is inactive, given lastTime + 1, so a
                // displayed 9 starts it at 10.
                if (!raceUI.label10sCountDown.cacheGameObject.activeSelf)
                {
                    raceUI.label10sCountDown.TenCountDown(lastTime + 1);
                }
            }
        }

    }
	public void SetLabel(int time)
	{
		int minute = (time / 60);
		int second = (time - minute * 60);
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
        // The warning runs once per race because canChange is cleared here and set again only by
        // Reset.
        if (time<30&&canChange==true)
        {
            raceUI.remainTime.color = new Vector4(255, 0, 0, 255);
            AudioManager.instance.PlayTimeLess();
            canChange = false;
        }

		raceUI.remainTime.gameObject.SetActive(true);
		raceUI.remainTime.text = Str_min + ":"+Str_second;
	}

	public override void OnNewStanding(int standing)
	{
		
		
	}


	
	public override void NextCheckPoint()
	{
	}
	

}
