/*
 * Fills the win panel's reward rows and animates their coin and EXP counts. init shows the earned
 * stars and winner label, chooses the time or distance caption, then calls InitStar. InitStar
 * fills row 0 with the star reward, an optional first-pass row, and an optional new-record row
 * that takes the next free row. When the last shown row's tween finishes, Delay starts the
 * DelayAddCoins count-up. AfterVideo shows doubled values. Awake keeps the first instance as the
 * shared one.
 */
using System.Collections;
using UnityEngine;

public class NewPanelWinManager : MonoBehaviour
{
	public static NewPanelWinManager instance;

	public GameObject[] rewards;

	public UILabel nameNO1;

	public UILabel timeNO1;

	public int stars;

	public UILabel[] rewardslable1;

	public UILabel[] rewardslable2;

	public UILabel[] rewardslable3;

	private int count;

	private NewResultView resultview;

	private int coins1;

	private int coins2;

	private int coins3;

	private int EXPCoin1;

	private int EXPCoin2;

	public GameObject videoButton;

	public GameObject[] starsobj;

	public GameObject _time;

	public GameObject _distance;

	private void Awake()
	{
		// Only the first instance is stored; later ones leave the static field unchanged.
		if (NewPanelWinManager.instance == null)
		{
			NewPanelWinManager.instance = this;
		}
		this.resultview = base.GetComponent<NewResultView>();
	}

	public void init(LevelInfo info, int star, string name, string time)
	{
		this.stars = star;
		for (int i = 0; i < star; i++)
		{
			// Activates the first star objects; none are deactivated here.
			this.starsobj[i].SetActive(true);
		}
		this.InitStar(info, star);
		this.nameNO1.text = name;
		// Race type 4 shows the distance caption instead of the time caption; timeNO1 gets the
		// passed text either way.
		if (info.RaceType.Id == 4)
		{
			this._distance.SetActive(true);
			this._time.SetActive(false);
		}
		else
		{
			this._distance.SetActive(false);
			this._time.SetActive(true);
		}
		this.timeNO1.text = time;
		// Level 66 hides columns 2 and 4 of every row, the same columns AfterVideo hides.
		if (LevelInfoManager.GetSelectedLevelInfo().Id == 66)
		{
			this.rewardslable1[2].gameObject.SetActive(false);
			this.rewardslable2[2].gameObject.SetActive(false);
			this.rewardslable3[2].gameObject.SetActive(false);
			this.rewardslable1[4].gameObject.SetActive(false);
			this.rewardslable2[4].gameObject.SetActive(false);
			this.rewardslable3[4].gameObject.SetActive(false);
		}
	}

	public void InitStar(LevelInfo info, int star)
	{
		this.coins1 = 0;
		this.coins2 = 0;
		this.coins3 = 0;
		this.EXPCoin1 = 0;
		this.EXPCoin2 = 0;
		this.rewards[0].SetActive(true);
		this.rewardslable1[0].text = star.ToString() + " Stars";
		this.rewardslable1[1].text = "";
		// EXPCoin1 takes the level's EXP for the earned star count. Only the 3-star branch with
		// nonzero EXP leaves the EXP cell's parent active.
		if (star == 3 && info.mThreeEXPCoin != 0)
		{
			this.rewardslable1[3].text = "";
			this.EXPCoin1 = info.mThreeEXPCoin;
		}
		else if (star == 2 && info.mTwoEXPCoin != 0)
		{
			this.rewardslable1[3].text = "";
			this.EXPCoin1 = info.mTwoEXPCoin;
			this.rewardslable1[3].transform.parent.gameObject.SetActive(false);
		}
		else if (star == 1 && info.mOneEXPCoin != 0)
		{
			this.rewardslable1[3].text = "";
			this.EXPCoin1 = info.mOneEXPCoin;
			this.rewardslable1[3].transform.parent.gameObject.SetActive(false);
		}
		else
		{
			this.rewardslable1[3].transform.parent.gameObject.SetActive(false);
		}
		// EXP is added to the running total right away, before any animation.
		GameSettings.AddCountEXPCoin(this.EXPCoin1);
		// Star rewards are indexed from the end: 3 stars reads index 0 and 1 star reads index 2.
		this.coins1 = info.StarRewardCoin[3 - star];
		// count tracks the rows shown so far, so the record row goes into the next free row.
		this.count = 1;
		// needShowBenefit[0] marks a first pass and [2] a new record; index 1 is not read here.
		if (this.resultview.needShowBenefit[0])
		{
			this.rewards[1].SetActive(true);
			this.rewardslable2[0].text = "First Pass";
			this.rewardslable2[1].text = "";
			if (info.mFirstPassEXPCoin != 0)
			{
				this.rewardslable2[3].text = "";
				this.EXPCoin2 = info.mFirstPassEXPCoin;
			}
			else
			{
				this.rewardslable2[3].transform.parent.gameObject.SetActive(false);
			}
			GameSettings.AddCountEXPCoin(this.EXPCoin2);
			this.coins2 = info.FirstPassRewardCoin;
			this.count = 2;
		}
		if (this.resultview.needShowBenefit[2])
		{
			if (this.count == 1)
			{
				this.rewards[1].SetActive(true);
				this.rewardslable2[0].text = "New Record";
				this.rewardslable2[1].text = "";
				this.rewardslable2[3].transform.parent.gameObject.SetActive(false);
				this.coins2 = info.RecordRewardCoin;
				this.count = 2;
			}
			else if (this.count == 2)
			{
				this.rewards[2].SetActive(true);
				this.rewardslable3[0].text = "New Record";
				this.rewardslable3[1].text = "";
				this.rewardslable3[3].transform.parent.gameObject.SetActive(false);
				this.coins3 = info.RecordRewardCoin;
				this.count = 3;
			}
		}
		// The count-up callback is attached to the tween of the last row shown.
		if (this.count == 1)
		{
			EventDelegate.Add(this.rewards[0].GetComponent<TweenPosition>().onFinished, new EventDelegate.Callback(this.Delay));
		}
		else if (this.count == 2)
		{
			EventDelegate.Add(this.rewards[1].GetComponent<TweenPosition>().onFinished, new EventDelegate.Callback(this.Delay));
		}
		else if (this.count == 3)
		{
			EventDelegate.Add(this.rewards[2].GetComponent<TweenPosition>().onFinished, new EventDelegate.Callback(this.Delay));
		}
	}

	public void Delay()
	{
		this.AddCoinsDelay();
		AudioManager.instance.PlayAddCoin();
	}

	public void AddCoinsDelay()
	{
		// Each step is a total divided by addCount, e.g. 150 coins with addCount 30 gives 5 per
		// tick.
		float coinStep1 = this.coins1 / AdController.instance.addCount;
		float coinStep2 = this.coins2 / AdController.instance.addCount;
		float coinStep3 = this.coins3 / AdController.instance.addCount;
		float expCoinStep1 = this.EXPCoin1 / AdController.instance.addCount;
		float expCoinStep2 = this.EXPCoin2 / AdController.instance.addCount;
		base.StartCoroutine(this.DelayAddCoins(coinStep1, coinStep2, coinStep3, expCoinStep1, expCoinStep2));
	}

	private IEnumerator DelayAddCoins(float coinStep1, float coinStep2, float coinStep3, float expCoinStep1, float expCoinStep2)
	{
		int tick = 0;
		float coin_1 = 0f;
		float coin_2 = 0f;
		float coin_3 = 0f;
		float expcoin_1 = 0f;
		float expcoin_2 = 0f;
		// Runs (int)addCount ticks with spaceTime between them, showing truncated running sums.
		// After the loop the exact totals are written, so rounding in the steps never leaves a
		// short value.
		while (tick < (int)AdController.instance.addCount)
		{
			coin_1 += coinStep1;
			this.rewardslable1[1].text = ((int)coin_1).ToString();
			coin_2 += coinStep2;
			this.rewardslable2[1].text = ((int)coin_2).ToString();
			coin_3 += coinStep3;
			this.rewardslable3[1].text = ((int)coin_3).ToString();
			expcoin_1 += expCoinStep1;
			this.rewardslable1[3].text = ((int)expcoin_1).ToString();
			expcoin_2 += expCoinStep2;
			this.rewardslable2[3].text = ((int)expcoin_2).ToString();
			tick++;
			yield return new WaitForSeconds(AdController.instance.spaceTime);
		}
		this.rewardslable1[1].text = this.coins1.ToString();
		this.rewardslable2[1].text = this.coins2.ToString();
		this.rewardslable3[1].text = this.coins3.ToString();
		this.rewardslable1[3].text = this.EXPCoin1.ToString();
		this.rewardslable2[3].text = this.EXPCoin2.ToString();
		base.StopCoroutine(this.DelayAddCoins(0f, 0f, 0f, 0f, 0f));
		yield break;
	}

	private void Update()
	{
	}

	/// <summary>
	/// Hides the video button and columns 2 and 4, and shows each reward at twice its stored value;
	/// the stored values and totals are not changed here.
	/// </summary>
	public void AfterVideo()
	{
		this.videoButton.SetActive(false);
		this.rewardslable1[1].text = (this.coins1 * 2).ToString();
		this.rewardslable2[1].text = (this.coins2 * 2).ToString();
		this.rewardslable3[1].text = (this.coins3 * 2).ToString();
		this.rewardslable1[3].text = (this.EXPCoin1 * 2).ToString();
		this.rewardslable2[3].text = (this.EXPCoin2 * 2).ToString();
		this.rewardslable1[2].gameObject.SetActive(false);
		this.rewardslable2[2].gameObject.SetActive(false);
		this.rewardslable3[2].gameObject.SetActive(false);
		this.rewardslable1[4].gameObject.SetActive(false);
		this.rewardslable2[4].gameObject.SetActive(false);
		this.rewardslable3[4].gameObject.SetActive(false);
	}
}
