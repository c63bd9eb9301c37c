/*
 * Holds the main menu's widget references and the delegates that MainController assigns in its
 * Awake. Start binds those delegates to buttons, which works because Awake runs before Start.
 * Start also hides buttons and logos by platform, user and language conditions, then hides the
 * award-rank, archive and about buttons at the end.
 */
using UnityEngine;
using System;

public class MainView : AbstractView {
	public LabelButtonWidget btnAbout;
	public LabelButtonWidget btnHelp;
	public LabelButtonWidget btnQuit;
	public LabelButtonWidget btnSetting;
	public LabelButtonWidget btnService;
	public LabelButtonWidget btnGarage;
	public LabelButtonWidget btnExam;
	public LabelButtonWidget btnOffline;
	public LabelButtonWidget btnMoreGame;
	public LabelButtonWidget btnAwardRank;

	public LabelButtonWidget btnArchive;
	public LabelButtonWidget btnUserInfo;

	public LabelButtonWidget btnGiftFirst;
	public LabelButtonWidget btnGiftSecond;

	public LabelButtonWidget btnOnline;
	public LabelButtonWidget btnRate;

	public GameObject panelMain;
	public DrawerAnimationWidget panelAvatar;
	public DrawerAvatar drawerAvatar;

	public UIEventListener.VoidDelegate delAbout;
	public UIEventListener.VoidDelegate delHelp;
	public UIEventListener.VoidDelegate delQuit;
	public UIEventListener.VoidDelegate delSetting;
	public UIEventListener.VoidDelegate delOffline;
	public UIEventListener.VoidDelegate delShowGarage;
	public UIEventListener.VoidDelegate delExam;
	public UIEventListener.VoidDelegate delService;
	public UIEventListener.VoidDelegate delMoreGame;
	public UIEventListener.VoidDelegate delOnline;
	public UIEventListener.VoidDelegate delRate;
	public UIEventListener.VoidDelegate delAwardRank;
	
	public AudioClip soundContinue;

	public GameObject logoSmall2;
	public GameObject logoSmall;
	private void Start () {
		btnSetting.SetDelegate (delSetting);
		btnSetting.SetLabel (255);
		btnExam.SetDelegate (delExam);
		btnExam.SetLabel (65);
		btnUserInfo.SetLabel (GameSettings.HeroName);
		btnUserInfo.SetFGImg("Avatar_" + GameSettings.AvatarIndex);
		// delMoreGame stays null unless PlatformUtil.NeedShowMoreGames returned true in
		// MainController.Awake.
		if (delMoreGame == null) {
			btnMoreGame.gameObject.SetActive(false);
		} 
		btnGiftFirst.SetLabel (507);
		btnMoreGame.SetDelegate (delMoreGame);
		btnRate.SetLabel (48);
		btnRate.SetDelegate (delRate);
		if (OnlineSettings.IsBlackUser()) {
			btnOnline.gameObject.SetActive(false);
			btnAwardRank.gameObject.SetActive(false);
		} else {
			btnOnline.SetDelegate(delOnline);
			btnOnline.SetLabel(45);
			btnAwardRank.SetDelegate(delAwardRank);
			btnAwardRank.SetLabel (i18n.GetString (231));
		}
		if(Payment.GetWMChannelID().StartsWith("103") ) { 
			logoSmall2.SetActive(false);
		}
		// For any language other than 0, UpdateBtnVideo decides the online button, re-showing it
		// only if a video is available for a user who is not black-listed.
		if(i18n.CurrentLanguage!=0){
			logoSmall.SetActive(false);
			logoSmall2.SetActive(false);
			btnService.gameObject.SetActive(false);
			btnAwardRank.gameObject.SetActive(false);
			UpdateBtnVideo();
		}

		// These hides run last on every path, so the award-rank button ends up hidden even after
		// the branch above bound it.
		btnAwardRank.gameObject.SetActive(false);
		btnArchive.gameObject.SetActive(false);
		btnAbout.gameObject.SetActive(false);
	}

	/// <summary>
	/// Called from Start for languages other than 0 and from MainController.OnVideoClosed after
	/// each video.
	/// </summary>
	public void UpdateBtnVideo(){
		if (!OnlineSettings.IsBlackUser() && PlatformUtil.Instance.QX_HasVideo()) {
			btnOnline.gameObject.SetActive(true);
			btnOnline.SetDelegate(delOnline);
		}else{
			btnOnline.gameObject.SetActive(false);
		}
	}

	/// <summary>
	/// Does nothing when no object has the SoundBackground tag. A MusicSwitch of 0 stops the music
	/// and 1 starts it; any other value leaves it unchanged.
	/// </summary>
	public void PlayBackgroundMusic ()
	{
		GameObject soundBackground = GameObject.FindGameObjectWithTag ("SoundBackground");
		if (null != soundBackground) {
			int switchMusic = GameSettings.MusicSwitch;
			if (switchMusic == 0) {
				if (soundBackground.GetComponent<AudioSource> ().isPlaying) {
					soundBackground.GetComponent<AudioSource> ().Stop ();
				}
			} else if (switchMusic == 1) {
				if (!soundBackground.GetComponent<AudioSource> ().isPlaying) {
					soundBackground.GetComponent<AudioSource> ().Play ();
				}
			}
		}
		
	}
}
