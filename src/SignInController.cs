/*
 * Runs the daily seven-slot sign-in popup. ShowSignIn works out today's slot and streak from the
 * saved last sign-in date. Create then instantiates the view prefab, lines it up with the
 * PanelRoot object, calls Init and pushes the view onto the calling controller. SignIn calls
 * Obtain(1) on the slot's DailyInfoData entry, while ReWard2 acts after a watched video ad, either
 * as a top-up after signing or as Obtain(2) in place of a plain sign-in. Both save the slot,
 * streak and date to GameSettings and advance the in-memory slot, wrapping from 6 to 0.
 */
using System;
using UnityEngine;

public class SignInController : AbstractController
{
	private SignInView signInView;

	/// <summary>
	/// Slot 0..6 to sign in today; after a sign-in it moves to the next slot.
	/// </summary>
	private int signInCount;

	private int signInCountContinue;

	private bool isSignIned;

	private ItemSignInWidget itemSign;

	/// <summary>
	/// After Init, 1 if a doubling video was watched today (stored in PlayerPrefs under today's
	/// short date string) and 0 otherwise; SignInView shows the double button only when it is 0.
	/// </summary>
	public static int isVideo = -1;

	private UIEventListener.VoidDelegate delAfterSign;

	/// <summary>
	/// These delegates must be set before Init, because ShowItemSignIn binds them to the buttons.
	/// </summary>
	private void Awake()
	{
		signInView = GetComponent<SignInView>();
		signInView.delSignIn = SignIn;
		signInView.delClose = Back;
		signInView.delDoubleSignIn = Btn_DoubleSignIn;
	}

	private void AutoAlert(GameObject button)
	{
		// Any value other than 1 switches the setting to 1, and 1 switches it to -1.
		if (GameSettings.DailyCheckinAutoAlert == 1)
		{
			GameSettings.DailyCheckinAutoAlert = -1;
		}
		else
		{
			GameSettings.DailyCheckinAutoAlert = 1;
		}
		signInView.RefreshAutoAlertCheckBox();
	}

	public void Btn_DoubleSignIn(GameObject obj)
	{
		// ReWard2 is passed as the callback; it does nothing unless isWatched is true.
		AdTool.ShowAdAndVideo(AdTool.AdShowType.VideoAd02, 9999, ReWard2);
        GMGSDK.SendStreamEvent("sevenday_doublesign", null, false);
        GMGSDK.sendFBEvent("sevenday_doublesign");
    }

	public void ReWard2(bool isWatched, PushType type, AdPlayResultCode code, int ss)
	{
		if (!isWatched)
		{
			return;
		}
		// Marks today as used, so the next Init reads isVideo as 1 and the double button stays
		// hidden.
		PlayerPrefs.SetInt(DateTime.Now.ToShortDateString(), 1);
		// Already signed in today: one more Obtain(1) on the same slot, on top of the one SignIn
		// made, then the double button is removed.
		if (isSignIned)
		{
			DailyInfoData.datas[signInView.doubleCount].Obtain(1);
			signInView.btnDoubleSignIn.SetDelegate(null);
			signInView.btnDoubleSignIn.gameObject.SetActive(false);
			return;
		}
		// Not yet signed in: Obtain(2) replaces the plain sign-in, and the remaining steps match
		// SignIn.
		DailyInfoData.datas[signInView.doubleCount].Obtain(2);
		signInView.ShowItemCanSignIn(signInCount, false);
		signInView.btnDoubleSignIn.SetDelegate(null);
		signInView.btnSignIn.SetDelegate(null);
		signInView.btnSignIn.gameObject.SetActive(false);
		signInView.btnDoubleSignIn.gameObject.SetActive(false);
		signInView.btnClose.SetDelegate(Back);
		GameSettings.LoginDayCount--;
		isSignIned = true;
		GameSettings.SignInDataTime = DateTime.Now.Date.ToString();
		GameSettings.CountSignIn = signInCount;
		GameSettings.CountSigninContinue = signInCountContinue;
		if (signInCountContinue > 999)
		{
			signInCountContinue = 999;
		}
		if (signInCount == 6)
		{
			signInCount = 0;
		}
		else
		{
			signInCount++;
		}
	}

	public void SignIn(GameObject button)
	{
        GMGSDK.SendStreamEvent("sevenday_sign", null, false);
        GMGSDK.sendFBEvent("sevenday_sign");
        signInView.ShowItemCanSignIn(signInCount, false);
		signInView.btnSignIn.SetDelegate(null);
		signInView.btnSignIn.gameObject.SetActive(false);
		signInView.btnClose.SetDelegate(Back);
		GameSettings.LoginDayCount--;
		DailyInfoData.datas[signInCount].Obtain(1);
		isSignIned = true;
		GameSettings.SignInDataTime = DateTime.Now.Date.ToString();
		// The slot just taken is saved before the increment below, so ShowSignIn adds 1 to it the
		// next day.
		GameSettings.CountSignIn = signInCount;
		GameSettings.CountSigninContinue = signInCountContinue;
		if (signInCountContinue > 999)
		{
			signInCountContinue = 999;
		}
		// Wraps after the seventh slot: 6 becomes 0; any other slot goes up by 1.
		if (signInCount == 6)
		{
			signInCount = 0;
		}
		else
		{
			signInCount++;
		}
	}

	protected void Close()
	{
		if (delAfterSign != null)
		{
			delAfterSign(null);
		}
		signInView.MoveOut();
		// Waits 0.2 s, the length of MoveOut's fade, before removing the view.
		Invoke("CloseInvoke", 0.2f);
	}

	protected void CloseInvoke()
	{
		Remove();
	}

	/// <summary>
	/// isVideo and delAutoAlert are set before ShowItemSignIn, which reads the first and binds the
	/// second.
	/// </summary>
	public void Init(UIEventListener.VoidDelegate delAfterSign, int signInCount, int signInCountContinue, bool isObtainedToday)
	{
		isVideo = PlayerPrefs.GetInt(DateTime.Now.ToShortDateString(), 0);
		this.delAfterSign = delAfterSign;
		signInView.delAutoAlert = AutoAlert;
		this.signInCount = signInCount;
		this.signInCountContinue = signInCountContinue;
		itemSign = signInView.ShowItemSignIn(signInCount, isObtainedToday);
		isSignIned = isObtainedToday;
	}

	public override void Back(GameObject button)
	{
		Close();
	}

	public static void Create(AbstractController controller, UIEventListener.VoidDelegate delAfterSign, int signInCount, int signInCountContinue, bool isObtainedToday)
	{
		GameObject view = (GameObject)UnityEngine.Object.Instantiate(Resources.Load("Prefab/View/ViewSignIn"));
		// The view takes PanelRoot's parent and copies PanelRoot's local position, scale and
		// rotation, so it sits where PanelRoot sits.
		GameObject panelRoot = GameObject.FindGameObjectWithTag("PanelRoot");
		view.transform.parent = panelRoot.transform.parent;
		view.transform.localPosition = panelRoot.transform.localPosition;
		view.transform.localScale = panelRoot.transform.localScale;
		view.transform.localEulerAngles = panelRoot.transform.localEulerAngles;
		view.GetComponent<SignInController>().Init(delAfterSign, signInCount, signInCountContinue, isObtainedToday);
		controller.PushView(view.GetComponent<SignInController>());
	}

	public static void ShowSignIn(AbstractController controller, UIEventListener.VoidDelegate delAfterSign)
	{
		int slot = 0;
		int streak = 0;
		bool isObtainedToday = false;
		// DateTime.Parse throws if SignInDataTime holds no parseable date. A gap of 0 days means
		// already signed today, and the slot stays at the saved one. A gap of 1 continues with
		// slot+1 and streak+1, 6 wrapping to 0. Any other gap restarts at slot 0 with streak 1.
		// Example: saved slot 6 signed yesterday gives slot 0 and streak saved+1.
		int days = (DateTime.Now.Date - DateTime.Parse(GameSettings.SignInDataTime)).Days;
		slot = GameSettings.CountSignIn;
		switch (days)
		{
		default:
			slot = 0;
			streak = 1;
			break;
		case 0:
			isObtainedToday = true;
			break;
		case 1:
			slot = GameSettings.CountSignIn + 1;
			streak = GameSettings.CountSigninContinue + 1;
			if (slot > 6)
			{
				slot = 0;
			}
			break;
		}
		Create(controller, delAfterSign, slot, streak, isObtainedToday);
	}

	/// <summary>
	/// Time left until the next local midnight as HH:MM:SS, each part padded to two digits.
	/// Example: at 21:05:30 it returns 02:54:30.
	/// </summary>
	public static string GetNextRewardTime()
	{
		DateTime now = DateTime.Now;
		TimeSpan timeSpan = now.Date.AddDays(1) - now;
		float hours = timeSpan.Hours;
		float minutes = timeSpan.Minutes;
		float seconds = timeSpan.Seconds;
		string hoursText = hours.ToString();
		string minutesText = minutes.ToString();
		string secondsText = seconds.ToString();
		if (hours >= 0f && hours < 10f)
		{
			hoursText = "0" + hours;
		}
		if (minutes >= 0f && minutes < 10f)
		{
			minutesText = "0" + minutes;
		}
		if (seconds >= 0f && seconds < 10f)
		{
			secondsText = "0" + seconds;
		}
		return hoursText + ":" + minutesText + ":" + secondsText;
	}
}
