/*
 * Drives the main menu. Awake wires MainView's delegates and buttons to the handlers here, or
 * quits the application when Constant.IsDeadTime reports true. Static flags persist across scene
 * reloads: isFirstIn marks the first visit, isShowed stops the daily sign-in dialog from reopening
 * until BackToMainView clears it, and openGame equal to 1 requests one gift popup. CheckSignin
 * runs on Start and on every focus change. Most menu handlers push a controller or switch scenes
 * by index through SceneConstant.ShowCommonScene.
 */
using UnityEngine;


public class MainController : AbstractController {
	[HideInInspector] public MainView mainView;
	private GiftDialogController giftController;
	private static bool isShowed;
	public static int openGame;
	private static bool isFirstIn = true;
	private bool isDead;
	private string sceneNameCurrent;
	private void Awake() {
		mainView = this.GetComponent<MainView> ();
		sceneNameCurrent = Application.loadedLevelName;
		this.isDead = Constant.IsDeadTime ();
		if (!this.isDead) {
			mainView.delAbout = ShowAbout;
			mainView.delHelp = ShowHelp;
			mainView.delSetting = ShowSetting;
			mainView.delOffline = ShowOfflineMode;
			mainView.delQuit = Back;
			mainView.delShowGarage = ShowGarage;
			mainView.delService = ShowService;
			mainView.delExam = ShowExamMode;
			if(PlatformUtil.NeedShowMoreGames()){
				mainView.delMoreGame = ShowMoreGames;
			}

			mainView.btnArchive.SetDelegate (ShowArchive);
			mainView.btnUserInfo.SetDelegate (ShowAvatar);
			mainView.drawerAvatar.btnClose.SetDelegate (HideAvatar);
			mainView.drawerAvatar.delupdate = UpdateUserInfo;
			mainView.delAwardRank = ShowAwardRank;


			// Each gift button is shown only while its shop entry (73 or 75) has IsGot false.
			ShopInfo giftInfo =  ShopInfoData.datas[73];
			if (!giftInfo.IsGot) {
				mainView.btnGiftFirst.gameObject.SetActive(true);
				mainView.btnGiftFirst.SetDelegate (ShowGiftFirst);
				mainView.btnGiftFirst.SetLabel (giftInfo.GoodNameId);
			} else {
				mainView.btnGiftFirst.gameObject.SetActive(false);
			}
				
			ShopInfo gift2Info =  ShopInfoData.datas[75];
			if (!gift2Info.IsGot) {
				mainView.btnGiftSecond.gameObject.SetActive(true);
				mainView.btnGiftSecond.SetDelegate (ShowGiftFirst_2);
				mainView.btnGiftSecond.SetLabel (gift2Info.GoodNameId);
			} else {
				mainView.btnGiftSecond.gameObject.SetActive(false);
			}



			mainView.delOnline = ShowOnline;
			mainView.delRate = RateGame;
		} else {
            Application.Quit();
		}

		// Awake runs before Start's CheckSignin clears isFirstIn, so on the first visit the
		// offscreen view car and the interstitial both happen here.
		if (isFirstIn) {
			CarFacotry.CreateViewCar(CarInfoManager.GetCurrentCarInfo().Alias,new Vector3(-1000000,0,0),Quaternion.identity);
			PlatformUtil.Instance.QX_ShowInterstitial("home");
		}

		if (openGame==1) {
			// This is the same condition under which CheckSignin opens sign-in; when it holds, the
			// gift popup is skipped so the two do not overlap. DateTime.Parse throws if
			// SignInDataTime cannot be parsed.
			if ((System.DateTime.Now.Date - System.DateTime.Parse(GameSettings.SignInDataTime)).Days >0 && !isShowed && GameSettings.LoginDayCount > 0) { 
				openGame=0;
				return;
			}
			ShowGift();
			openGame=0;
		}

	}


	/// <summary>
	/// Rotates over three gift slots, starting from the stored "GiftId_". For example, a stored 1
	/// tries slots 1, 2, 0, which are entries 74, 75, 73. If 74 is not got, popup 2 is shown and 2
	/// is stored, so the next call starts at slot 2. If all three entries are got, nothing is shown
	/// and the stored value stays unchanged.
	/// </summary>
	public void ShowGift(){
		int preGiftId = PlayerPrefs.GetInt("GiftId_",0);
		for (int index = 0; index < 3; index++) {
			int giftId = (preGiftId + index) % 3;
			if (!ShopInfoData.datas[giftId+73].IsGot) {
				GiftShowManager.instance.ShowGiftPopup(giftId+1, null);
				PlayerPrefs.SetInt("GiftId_",giftId+1);
				return;
			}
		}
	}

	private void Start() {
		this.PushView(this);
        UMengConstant.CheckFirstMainView();

        UMengConstant.CheckFirstVisitMainView();
        CheckSignin ();
        OnlineController.Instance.UpdateAll();
    }

    private void OnApplicationFocus(bool isFocus) {
        CheckSignin();
    }

    /// <summary>
    /// Because isFirstIn is static, Init (background music) runs once per process, not once per
    /// scene load. Sign-in needs at least one whole day between now (date only) and the stored
    /// time, plus a login count above zero.
    /// </summary>
    private void CheckSignin() {
        if (GameSettings.IsFirstGame > 0) {
            GameSettings.IsFirstGame = -1;
        }
        if (isFirstIn) {
            isFirstIn = false;
            Init();
        }
        Debug.Log("get SignInDataTime");
        if ((System.DateTime.Now.Date -  System.DateTime.Parse( GameSettings.SignInDataTime)).Days > 0 && !isShowed && GameSettings.LoginDayCount > 0 ) {
            SignInController.ShowSignIn(this, BackToMainView);
            isShowed = true;
        }
    }
	//	实现返回事件
	public override void Back(GameObject button) {
		if (!this.isDead) {
			if (mainView.panelAvatar.positionOffSetIn == mainView.drawerAvatar.gameObject.GetComponent<UIAnchor>().pixelOffset) {
				HideAvatar(null);
			} else {
				ExitGame();
			}
		} else {
			CancelDeadline(button);
		}
	}
	
	private void Init () {

		AudioUtil.PlayBackgroundMusic ();
	}
	
	/// <summary>
	/// A single nonzero acceleration reading switches the gravity-sensor setting on; nothing here
	/// ever switches it back off.
	/// </summary>
	public override void Update () {
		base.Update ();
		if (!GameSettings.GravitySensorEnable) {
			if (!Vector3.zero.Equals(Input.acceleration)) {
				GameSettings.GravitySensorEnable = true;
			}
		}
	}
	private void ExitGame() {
		int pluginid = PlatformUtil.Instance.Pay_GetPluginID();
		// The platform's own exit runs when the SDK-exit setting or either plugin bit is set;
		// otherwise a confirm dialog is shown, and confirming quits.
		if (PlatformUtil.Instance.Pay_getSettingSDKExit() || ((pluginid & 0x1000 )> 0) || ((pluginid & 0x80) > 0)) {
			PlatformUtil.ExitExtra ();
		} else {
			ComponentConstant.CreateDialog(null, this, i18n.GetString (68), i18n.GetString (274), ConfirmExit, BackToMainView);
		}
	}
	
	private void ConfirmExit(GameObject button) {
		Application.Quit ();

	}
	
	public void ConfirmDeadline(GameObject button) {
		ShowAbout(button);
	}
	
	public void CancelDeadline(GameObject button) {
		Application.Quit ();
	}
	
	
	public void UpdateUserInfo(GameObject obj) {
		mainView.btnUserInfo.SetFGImg("Avatar_" + GameSettings.AvatarIndex);
		mainView.btnUserInfo.SetLabel(GameSettings.HeroName);
	}
	
	/// <summary>
	/// Opening the drawer rebinds the user-info button to HideAvatar, and HideAvatar binds it back,
	/// so the same button toggles the drawer. The archive dialog is closed first.
	/// </summary>
	private void ShowAvatar (GameObject btn) {
		UMengConstant.CheckFirstPersonalView ();
		HideArchive(null);
		mainView.panelAvatar.In ();
		mainView.btnUserInfo.SetDelegate (HideAvatar);
	}
	
	private void HideAvatar (GameObject btn) {
		mainView.panelAvatar.Out ();
		mainView.btnUserInfo.SetDelegate (ShowAvatar);
	}
	
	/// <summary>
	/// Closes the avatar drawer first, so the drawer and the archive dialog are never open
	/// together.
	/// </summary>
	private void ShowArchive (GameObject btn) {
		HideAvatar (null);
		UMengConstant.CheckFirstRankView ();
		ComponentConstant.CreateArchiveDialog (mainView.panelMain, this, HideArchive);
	}
	
	private void HideArchive (GameObject btn) {
		ComponentConstant.RemoveDialogArchive();
	}
	
	private void ShowAbout(GameObject button) {
		AbstractController controller = NewAboutController.Create (BackToMainView);
		PushView (controller);
	}
	
	private void ShowService(GameObject button) {
		AbstractController controllerHelp = NewHelpController.Create (BackToMainView);
		PushView (controllerHelp);
	}
	
	private void ShowHelp(GameObject button) {
		UMengConstant.CheckFirstHelpView ();
        AbstractController controllerHelp = HelpController.Create(BackToMainView);
		PushView (controllerHelp);
	}
	
	private void ShowSetting(GameObject button) {
	}
	
	private void ShowOfflineMode(GameObject button) {
		AudioUtil.PlaySoundEffect (mainView.soundContinue);
		UMengConstant.CheckFirstLevelView ();
		UMengConstant.CheckFirstClickLevel ();
		SceneConstant.ShowCommonScene (0);
	}
	
	private void ShowExamMode(GameObject button) {
		
		AudioUtil.PlaySoundEffect (mainView.soundContinue);
        // A locked paint is reset to paint 0 before leaving the scene; a PanMainView present in
        // the scene is updated to match.
        if (CarInfoManager.GetCurrentCarInfo().GetCurrentSelectedPaint().IsLocked)
        {
            CarInfoManager.GetCurrentCarInfo().ChangePaint(0);
            if (FindObjectOfType<PanMainView>() != null)
            {
                FindObjectOfType<PanMainView>().UpdateCarPaint(CarInfoManager.GetCurrentCarInfo().PaintArray [0]);
            }
        }
		SceneConstant.ShowCommonScene (2);
	}
	
	/// <summary>
	/// Sets the static entry values read by the garage controller and view, and clears isAwardRank
	/// so that LoadingView later takes its regular-level path.
	/// </summary>
	private void ShowGarage(GameObject button) {
		UMengConstant.CheckFirstGarageView ();
		PanMainController.entry = 0;
		PanMainController.modelid = 0;
		PanMainView.entry = 1;
		UMengConstant.CheckFirstClickCar ();
		
		SceneConstant.isAwardRank = false;
        PanMainController.canShowAd = 1;
        SceneConstant.ShowCommonScene (1);
	}
	
	private void ShowMoreGames(GameObject go) {
		PlatformUtil.ShowMoreGames ();
	}

	private void ShowAwardRank(GameObject button) {
		AudioUtil.PlaySoundEffect (mainView.soundContinue);
		SceneConstant.ShowCommonScene (3);
	}

	private void ShowGiftFirst(GameObject go) {
	GiftShowManager.instance.ShowGiftPopup(1,null);
	}

	private void ShowGiftFirst_2(GameObject go) {
		
		GiftShowManager.instance.ShowGiftPopup(3,null);
	}
	
	private void OnGiftGot(GameObject go) {
		if (ShopInfoData.datas [73].IsGot == true) {
			mainView.btnGiftFirst.gameObject.SetActive(false);
		}
	}
	
	private void HideGiftFirst(GameObject go) {
		if (giftController != null) {
			giftController.Remove();
			giftController = null;
		}
	}



	/// <summary>
	/// Clearing isShowed lets the next CheckSignin open sign-in again if it is still due.
	/// </summary>
	private void BackToMainView(GameObject obj) {
		isShowed = false;
	}
	
	private void RateGame(GameObject go) {

	}
	/// <summary>
	/// The dialog offers 300 coins; confirming plays a video only if one is available.
	/// </summary>
	private void ShowOnline(GameObject go) {
		ComponentConstant.CreateDialog(null, this, i18n.GetString (45)
		                               , string.Format(i18n.GetString (46) ,300)
		                               , OnVideoConfirm, null);
	}
	
	private void OnVideoConfirm(GameObject go) {
		if (PlatformUtil.Instance.QX_HasVideo()) {
			PlatformUtil.Instance.QX_ShowVideo();
		}
	}

	/// <summary>
	/// Coins are added only when msg is exactly "true"; the video button is refreshed in either
	/// case.
	/// </summary>
	public void OnVideoClosed(string msg){
		Debug.Log ("OnVideoClosed:"+msg);
		if (msg.Equals ("true"))
		{
			GameSettings.AddCountCoin(300);
		}
		mainView.UpdateBtnVideo ();
	}
}
