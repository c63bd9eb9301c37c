/*
 * Runs the race pause menu. Start binds resume, restart and quit to delegates the creator
 * supplies, sets localized labels, and calls Init. Init shows the music and sound on/off widgets
 * that match the saved switches. Each toggle flips its flag, swaps the visible widget and writes
 * the switch to GameSettings.
 */
using System;
using UnityEngine;

public class NewPauseView : AbstractView
{
	public GameObject panelRoot;

	public LabelButtonWidget btnResume;

	public LabelButtonWidget btnRestart;

	public LabelButtonWidget btnQuit;

	public LabelButtonWidget btnVideoCoin;

	public ImageButtonWidget widgetSoundOn;

	public ImageButtonWidget widgetSoundOff;

	public ImageButtonWidget widgetMusicOn;

	public ImageButtonWidget widgetMusicOff;

	public UILabel labelBackgroundMusic;

	public UILabel labelSound;

	public UILabel labelTitle;

	public UILabel labelBgMusicOnOn;

	public UILabel labelBgMusicOnOff;

	public UILabel labelBgMusicOffOn;

	public UILabel labelBgMusicOffOff;

	public UILabel labelSoundOnOn;

	public UILabel labelSoundOnOff;

	public UILabel labelSoundOffOn;

	public UILabel labelSoundOffOff;

	public UIEventListener.VoidDelegate delResume;

	public UIEventListener.VoidDelegate delRestart;

	public UIEventListener.VoidDelegate delQuit;

	private GameObject soundBackground;

	private bool bMusicOn = true;

	private bool bSoundOn = true;

	private void Start()
	{
		// On level 66 in level-tutorial mode, resume fires at once; the rest of Start still runs
		// afterwards, and delResume must already be set.
		if (LevelInfoManager.GetSelectedLevelInfo().Id == 66 && AdController.instance.tutorialMode == TutorialMode.modeLevel)
		{
			this.delResume(null);
		}
		// The tag lookup can find nothing, and MusicChange checks for that before stopping
		// playback.
		this.soundBackground = GameObject.FindGameObjectWithTag("SoundBackground");
		this.btnResume.SetDelegate(this.delResume);
		this.btnResume.SetLabel(121);
		this.btnRestart.SetDelegate(this.delRestart);
		this.btnRestart.SetLabel(123);
		this.btnQuit.SetDelegate(this.delQuit);
		this.btnQuit.SetLabel(122);
		this.btnVideoCoin.SetDelegate(new UIEventListener.VoidDelegate(this.Btn_VideoCoin));
		// Both widgets of a pair share one handler that flips the state, so which one was pressed
		// makes no difference.
		this.widgetMusicOn.SetDelegate(new UIEventListener.VoidDelegate(this.MusicChange));
		this.widgetMusicOff.SetDelegate(new UIEventListener.VoidDelegate(this.MusicChange));
		this.widgetSoundOn.SetDelegate(new UIEventListener.VoidDelegate(this.SoundChange));
		this.widgetSoundOff.SetDelegate(new UIEventListener.VoidDelegate(this.SoundChange));
		this.labelBackgroundMusic.text = i18n.GetString(258);
		this.labelSound.text = i18n.GetString(259);
		this.labelTitle.text = i18n.GetString(2);
		// Every on/off pair reuses strings 264 and 265.
		this.labelBgMusicOnOn.text = i18n.GetString(264);
		this.labelBgMusicOnOff.text = i18n.GetString(265);
		this.labelBgMusicOffOn.text = i18n.GetString(264);
		this.labelBgMusicOffOff.text = i18n.GetString(265);
		this.labelSoundOnOn.text = i18n.GetString(264);
		this.labelSoundOnOff.text = i18n.GetString(265);
		this.labelSoundOffOn.text = i18n.GetString(264);
		this.labelSoundOffOff.text = i18n.GetString(265);
		this.Init();
	}

	public void Btn_VideoCoin(GameObject obj)
	{
	}

	private void Init()
	{
		// Any positive saved switch counts as on.
		if (GameSettings.SoundSwitch > 0)
		{
			this.bSoundOn = true;
		}
		else
		{
			this.bSoundOn = false;
		}
		if (GameSettings.MusicSwitch > 0)
		{
			this.bMusicOn = true;
		}
		else
		{
			this.bMusicOn = false;
		}
		this.btnRestart.gameObject.SetActive(true);
		this.widgetMusicOn.gameObject.SetActive(this.bMusicOn);
		this.widgetMusicOff.gameObject.SetActive(!this.bMusicOn);
		this.widgetSoundOn.gameObject.SetActive(this.bSoundOn);
		this.widgetSoundOff.gameObject.SetActive(!this.bSoundOn);
	}

	private void MusicChange(GameObject obj)
	{
		// Each toggle first calls SetIsPause(false) on the race UI when one exists.
		if (UnityEngine.Object.FindObjectOfType<RaceUIBase>() != null)
		{
			UnityEngine.Object.FindObjectOfType<RaceUIBase>().SetIsPause(false);
		}
		this.bMusicOn = !this.bMusicOn;
		this.widgetMusicOn.gameObject.SetActive(this.bMusicOn);
		this.widgetMusicOff.gameObject.SetActive(!this.bMusicOn);
		// Turning music off stops the background source when it was found. Turning it on only sets
		// the switch to 1 and does not restart playback here.
		if (!this.bMusicOn)
		{
			if (null != this.soundBackground)
			{
				this.soundBackground.GetComponent<AudioSource>().Stop();
			}
			GameSettings.MusicSwitch = 0;
			return;
		}
		GameSettings.MusicSwitch = 1;
	}

	private void SoundChange(GameObject obj)
	{
		if (UnityEngine.Object.FindObjectOfType<RaceUIBase>() != null)
		{
			UnityEngine.Object.FindObjectOfType<RaceUIBase>().SetIsPause(false);
		}
		this.bSoundOn = !this.bSoundOn;
		this.widgetSoundOn.gameObject.SetActive(this.bSoundOn);
		this.widgetSoundOff.gameObject.SetActive(!this.bSoundOn);
		if (this.bSoundOn)
		{
			// Sound sets NGUI's global sound volume to 1 or 0 along with the saved switch.
			NGUITools.soundVolume = 1f;
			GameSettings.SoundSwitch = 1;
		}
		else
		{
			NGUITools.soundVolume = 0f;
			GameSettings.SoundSwitch = 0;
		}
	}
}
