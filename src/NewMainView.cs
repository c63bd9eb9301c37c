/*
 * Runs the main menu. Awake stamps the first entry time and wires the sign-in and gift buttons.
 * While the static openGame is 1, it either leaves the daily sign-in to Start or shows a rotating
 * gift, then sets openGame to 0 so later loads skip this. Start fills the player name and avatar
 * and may open sign-in through CheckSignin. The static isShowed is set when sign-in opens and
 * cleared by the BackToMainView callback. Play goes ShowExamMode, DelayLoadNextScene, then
 * LoadNextScene.
 */
using System;
using UnityEngine;

public class NewMainView : AbstractController
{
	public LabelButtonWidget btnExam;

	public LabelButtonWidget btnUserInfo;

	public LabelButtonWidget btnGiftFirst;

	public LabelButtonWidget btnGiftSecond;

	public LabelButtonWidget btnSign;

	public DrawerAnimationWidget panelAvatar;

	public DrawerAvatar drawerAvatar;

	public static int openGame = 1;

	private static bool isShowed;

	private PanMainView mainview;

	private void Awake()
	{
		// An empty stamp means no earlier entry, so the current time becomes the baseline for
		// ShowGift's elapsed-hours check.
		if (PlayerPrefs.GetString("LastEnterGame", "") == "")
		{
			PlayerPrefs.SetString("LastEnterGame", DateTime.Now.ToString());
		}
		this.mainview = base.gameObject.GetComponent<PanMainView>();
		this.btnSign.SetDelegate(new UIEventListener.VoidDelegate(this.Btn_Sign));
		this.btnGiftFirst.SetDelegate(new UIEventListener.VoidDelegate(this.ShowGiftFirst));
		this.btnGiftSecond.SetDelegate(new UIEventListener.VoidDelegate(this.ShowGiftFirst_2));
		if (NewMainView.openGame == 1)
		{
			// This is the same date test CheckSignin uses: a day or more since the last sign-in
			// date, sign-in not yet shown, and a positive login count. When it passes, the gift is
			// skipped.
			if ((DateTime.Now.Date - DateTime.Parse(GameSettings.SignInDataTime)).Days > 0 && !NewMainView.isShowed && GameSettings.LoginDayCount > 0)
			{
				NewMainView.openGame = 0;
				return;
			}
			this.ShowGift();
			NewMainView.openGame = 0;
		}
	}

	private void Start()
	{
		// The bottom of its own stack, under the sign-in it shows, as PopView expects.
		this.PushView(this);
		this.btnUserInfo.SetLabel(GameSettings.HeroName);
		this.btnUserInfo.SetFGImg("Avatar_" + GameSettings.AvatarIndex);
		this.drawerAvatar.delupdate = new UIEventListener.VoidDelegate(this.UpdateUserInfo);
		this.CheckSignin();
	}

	private void CheckSignin()
	{
		// On a first game, or while EnterGameOver is unset, IsFirstGame becomes -1 and sign-in is
		// skipped for this visit.
		if (GameSettings.IsFirstGame > 0 || PlayerPrefs.GetInt("EnterGameOver", 0) == 0)
		{
			GameSettings.IsFirstGame = -1;
			return;
		}
		// Sign-in never opens until the tutorial is over.
		if (AdController.instance.tutorialMode != TutorialMode.over)
		{
			return;
		}
		Debug.Log("get SignInDataTime");
		if ((DateTime.Now.Date - DateTime.Parse(GameSettings.SignInDataTime)).Days > 0 && !NewMainView.isShowed && GameSettings.LoginDayCount > 0)
		{
			SignInController.ShowSignIn(this, new UIEventListener.VoidDelegate(this.BackToMainView));
			NewMainView.isShowed = true;
		}
	}

	private void Btn_Sign(GameObject go)
	{
		AudioManager.instance.PlayButtonOnClick();
		SignInController.ShowSignIn(this, new UIEventListener.VoidDelegate(this.BackToMainView));
		NewMainView.isShowed = true;
	}

	/// <summary>
	/// If LastEnterGameTime hours have passed since the stamp, it restamps and shows the video bag
	/// instead. Otherwise it rotates through three gifts starting at the stored id. A stored 1
	/// checks shop entries 74, 75, then 73, and stores the shown one's giftId + 1. If all three are
	/// owned, nothing shows.
	/// </summary>
	public void ShowGift()
	{
		int preGiftId = PlayerPrefs.GetInt("GiftId_", 0);
		DateTime lastEnter = DateTime.Parse(PlayerPrefs.GetString("LastEnterGame", DateTime.Now.ToString()));
		if (DateTime.Compare(lastEnter.AddHours(AdController.instance.LastEnterGameTime), DateTime.Now) < 0)
		{
			PlayerPrefs.SetString("LastEnterGame", DateTime.Now.ToString());
			GiftShowManager.instance.ShowVideoBag(null, 2);
			return;
		}
		for (int i = 0; i < 3; i++)
		{
			int giftId = (preGiftId + i) % 3;
			if (!ShopInfoData.datas[giftId + 73].IsGot)
			{
				GiftShowManager.instance.ShowGiftPopup(giftId + 1, null);
				PlayerPrefs.SetInt("GiftId_", giftId + 1);
				return;
			}
		}
	}

	public void ShowExamMode(GameObject button)
	{
		AudioManager.instance.PlayButtonOnClick();
		// Leaving is refused while the car is in repair or its state is zero or less. A locked
		// paint is reset to paint 0, and the menu's car preview is updated when present.
		if (CarInfoManager.GetCurrentCarInfo().RepairState == repairState.repair_ing)
		{
			return;
		}
		if (CarInfoManager.GetCurrentCarInfo().CarState <= 0)
		{
			return;
		}
		if (CarInfoManager.GetCurrentCarInfo().GetCurrentSelectedPaint().IsLocked)
		{
			CarInfoManager.GetCurrentCarInfo().ChangePaint(0);
			if (UnityEngine.Object.FindObjectOfType<PanMainView>() != null)
			{
				UnityEngine.Object.FindObjectOfType<PanMainView>().UpdateCarPaint(CarInfoManager.GetCurrentCarInfo().PaintArray[0]);
			}
		}
		this.DelayLoadNextScene();
	}

	public void DelayLoadNextScene()
	{
		this.mainview.MoveOut();
		if (this.mainview.animationWidget != null && this.mainview.animationWidget.Length > 0)
		{
			// Waits the first move-out animation's time minus 0.2 s, with 0.1 s used when that is
			// zero or less, e.g. 0.5 gives 0.3 and 0.15 gives 0.1. Invoke finds LoadNextScene by
			// its string name.
			Invoke("LoadNextScene", (this.mainview.animationWidget[0].time - 0.2f <= 0f) ? 0.1f : (this.mainview.animationWidget[0].time - 0.2f));
		}
		else
		{
			Invoke("LoadNextScene", 0.1f);
		}
	}

	public void LoadNextScene()
	{
		SceneConstant.ReplaceScene(this, 1, 2);
	}

	/// <summary>
	/// Clearing isShowed lets a later CheckSignin open sign-in again.
	/// </summary>
	private void BackToMainView(GameObject obj)
	{
		NewMainView.isShowed = false;
	}

	/// <summary>
	/// The two gift buttons open fixed popups, 1 here and 3 in ShowGiftFirst_2.
	/// </summary>
	private void ShowGiftFirst(GameObject go)
	{
		GiftShowManager.instance.ShowGiftPopup(1, null);
	}

	private void ShowGiftFirst_2(GameObject go)
	{
		GiftShowManager.instance.ShowGiftPopup(3, null);
	}

	public void UpdateUserInfo(GameObject obj)
	{
		this.btnUserInfo.SetFGImg("Avatar_" + GameSettings.AvatarIndex);
		this.btnUserInfo.SetLabel(GameSettings.HeroName);
	}

	private void HideArchive(GameObject btn)
	{
		ComponentConstant.RemoveDialogArchive();
	}
}
