/*
 * Drives the settings panel's five switches: sound, music, control way, view and payway. Start
 * wires every toggle button to a handler and fills the labels from i18n string ids. It then calls
 * Init, which reads GameSettings into the b* flags and shows only the On or Off widget of each
 * pair. Each handler flips its flag, swaps which widget is active and writes the new value back to
 * GameSettings. Music, sound and payway also apply the change right away. Close and confirm both
 * route to delClose.
 */
using System.Text;
using UnityEngine;

public class NewSettingView : AbstractView
{
    //控制器
    public ImageButtonWidget btnClose;
    public LabelButtonWidget btnConfirm;
    //声音
    public UILabel labelSound;
    public LabelButtonWidget widgetSoundOn;
    public UILabel labelSoundOff;
    public LabelButtonWidget widgetSoundOff;
    public UILabel labelSoundOn;
    //音乐
    public UILabel labelMusic;
    public LabelButtonWidget widgetMusicOn;
    public UILabel labelMusicOff;
    public LabelButtonWidget widgetMusicOff;
    public UILabel labelMusicOn;
    //操作方式
    public UILabel labelGravity;
    public LabelButtonWidget widgetGravityOn;
    public UILabel labelGravityOff;
    public LabelButtonWidget widgetGravityOff;
    public UILabel labelGravityOn;
    //视角设置
    public UILabel labelSight;
    public LabelButtonWidget widgetFirstSightOn;
    public UILabel labelFirstSightOff;
    public LabelButtonWidget widgetFirstSightOff;
    public UILabel labelFirstSightOn;

    //支付设置
    public UILabel labelPayway;
    public LabelButtonWidget widgetAlipayOn;
    public UILabel labelAlipayOff;
    public LabelButtonWidget widgetAlipayOff;
    public UILabel labelAlipayOn;

    private bool bMusicOn = true;
    private bool bSoundOn = true;
    private bool bGravityOn = true;
    private bool bFirstSightOn = true;
    private bool bAlipayOn = true;

    public UILabel labelTitle;
    public SwitchScaleWidget panel;
    public UIEventListener.VoidDelegate delClose;
    GameObject soundBackground;

    public GameObject widgetControll;
    public GameObject widgetSight;
    public GameObject widgetMusic;
    public GameObject widgetSound;
    public GameObject widgetPayway;

    public LabelButtonWidget restoreButton;


    void Start()
    {

        // This is null when no object carries that tag, and MusicChange checks for that before
        // touching it.
        soundBackground = GameObject.FindGameObjectWithTag("SoundBackground");
        if (restoreButton != null)
            restoreButton.SetDelegate(OnClickRestore);
        // The controller's Awake has already assigned delClose, because Awake runs before any
        // Start.
        btnClose.SetDelegate(delClose);
        btnConfirm.SetDelegate(delClose);
        // Each On and Off pair shares one handler. Only one of the pair is active at a time, so a
        // click on whichever is shown flips the state.
        widgetMusicOn.SetDelegate(MusicChange);
        widgetMusicOff.SetDelegate(MusicChange);
        widgetSoundOn.SetDelegate(SoundChange);
        widgetSoundOff.SetDelegate(SoundChange);
        widgetGravityOn.SetDelegate(ControlChange);
        widgetGravityOff.SetDelegate(ControlChange);
        widgetFirstSightOn.SetDelegate(SightChange);
        widgetFirstSightOff.SetDelegate(SightChange);
        widgetAlipayOn.SetDelegate(PaywayChange);
        widgetAlipayOff.SetDelegate(PaywayChange);
        labelTitle.text = i18n.GetString(255);
        labelSound.text = i18n.GetString(259);
        labelMusic.text = i18n.GetString(258);
        labelSight.text = i18n.GetString(257);
        labelGravity.text = i18n.GetString(256);
        labelPayway.text = i18n.GetString(266);
        widgetSoundOn.SetLabel(i18n.GetString(264));
        widgetSoundOff.SetLabel(i18n.GetString(265));
        labelSoundOn.text = i18n.GetString(264);
        labelSoundOff.text = i18n.GetString(265);
        widgetMusicOn.SetLabel(i18n.GetString(264));
        widgetMusicOff.SetLabel(i18n.GetString(265));
        labelMusicOn.text = i18n.GetString(264);
        labelMusicOff.text = i18n.GetString(265);
        widgetGravityOn.SetLabel(i18n.GetString(260));
        widgetGravityOff.SetLabel(i18n.GetString(261));
        labelGravityOn.text = i18n.GetString(260);
        labelGravityOff.text = i18n.GetString(261);
        widgetFirstSightOn.SetLabel(i18n.GetString(262));
        widgetFirstSightOff.SetLabel(i18n.GetString(263));
        labelFirstSightOn.text = i18n.GetString(262);
        labelFirstSightOff.text = i18n.GetString(263);
        btnConfirm.SetLabel(i18n.GetString(3));
        Init();

        // If current3rdPayID matches none of the cases below, the payway On widget and label get
        // no text.
        string alipayMsg = string.Empty;

        switch (Payment.current3rdPayID)
        {
            case 1024:
                alipayMsg = i18n.GetString(272);
                break;

            case 256:
                alipayMsg = string.Format(i18n.GetString(267), 8.7f);
                break;

            case 512:
                alipayMsg = i18n.GetString(271);
                break;

            case 32768:
                alipayMsg = i18n.GetString(273);
                break;
        }

        widgetAlipayOn.SetLabel(alipayMsg);
        widgetAlipayOff.SetLabel(i18n.GetString(268));
        labelAlipayOn.text = alipayMsg;
        labelAlipayOff.text = i18n.GetString(268);
    }

    /// <summary>
    /// Maps stored GameSettings values to the flags. Sound and music count as on for any value
    /// above 0, control way and view only at 0, and payway only at 1. For example, MusicSwitch 2
    /// gives bMusicOn true, while ControlWay 2 gives bGravityOn false.
    /// </summary>
    private void Init()
    {
        //sound
        if (GameSettings.SoundSwitch > 0)
        {
            bSoundOn = true;
        }
        else
        {
            bSoundOn = false;
        }
        //music
        if (GameSettings.MusicSwitch > 0)
        {
            bMusicOn = true;
        }
        else
        {
            bMusicOn = false;
        }
        //control way
        if (GameSettings.ControlWay == 0)
        {
            bGravityOn = true;
        }
        else
        {
            bGravityOn = false;
        }
        //sight
        if (GameSettings.DriveView == 0)
        {
            bFirstSightOn = true;
        }
        else
        {
            bFirstSightOn = false;
        }

        //pay way
        if (GameSettings.PayWay == 1)
        {
            bAlipayOn = true;
        }
        else
        {
            bAlipayOn = false;
        }

        // The payway row is hidden in every case. When NeedChangePayWay is false, music and sound
        // also move 80 units lower and view and control move 40 units lower.
        widgetPayway.SetActive(false);

        if (!Payment.NeedChangePayWay())
        {
            widgetPayway.SetActive(false);
            widgetMusic.transform.localPosition -= new Vector3(0, 80, 0);
            widgetSound.transform.localPosition -= new Vector3(0, 80, 0);
            widgetSight.transform.localPosition -= new Vector3(0, 40, 0);
            widgetControll.transform.localPosition -= new Vector3(0, 40, 0);
        }

        //设置状态
        widgetMusicOn.gameObject.SetActive(bMusicOn);
        widgetMusicOff.gameObject.SetActive(!bMusicOn);
        widgetSoundOn.gameObject.SetActive(bSoundOn);
        widgetSoundOff.gameObject.SetActive(!bSoundOn);
        widgetGravityOn.gameObject.SetActive(bGravityOn);
        widgetGravityOff.gameObject.SetActive(!bGravityOn);
        widgetFirstSightOn.gameObject.SetActive(bFirstSightOn);
        widgetFirstSightOff.gameObject.SetActive(!bFirstSightOn);
        widgetAlipayOn.gameObject.SetActive(bAlipayOn);
        widgetAlipayOff.gameObject.SetActive(!bAlipayOn);

    }

    //音乐开关
    private void MusicChange(GameObject obj)
    {
        // Turning music on re-enables the TweenVolume on the tagged background object and plays
        // its AudioSource, while turning it off only stops the AudioSource. MusicSwitch is saved
        // as 1 or 0 whether or not that object exists.
        AudioManager.instance.PlayButtonOnClick();
        bMusicOn = !bMusicOn;
        widgetMusicOn.gameObject.SetActive(bMusicOn);
        widgetMusicOff.gameObject.SetActive(!bMusicOn);
        if (bMusicOn)
        {
            if (null != soundBackground)
            {
                soundBackground.GetComponent<TweenVolume>().enabled = true;
                soundBackground.GetComponent<AudioSource>().Play();
            }

            GameSettings.MusicSwitch = 1;
        }
        else
        {
            if (null != soundBackground)
            {
                soundBackground.GetComponent<AudioSource>().Stop();
            }

            GameSettings.MusicSwitch = 0;
        }
    }
    //音效开关
    private void SoundChange(GameObject obj)
    {
        // Applies the change at once through NGUITools.soundVolume (1 or 0) and stores SoundSwitch
        // as 1 or 0, which Init reads back with its above-zero test.
        AudioManager.instance.PlayButtonOnClick();
        bSoundOn = !bSoundOn;
        widgetSoundOn.gameObject.SetActive(bSoundOn);
        widgetSoundOff.gameObject.SetActive(!bSoundOn);
        if (bSoundOn)
        {
            NGUITools.soundVolume = 1.0f;
            GameSettings.SoundSwitch = 1;
        }
        else
        {
            NGUITools.soundVolume = 0.0f;
            GameSettings.SoundSwitch = 0;
        }
    }
    //操作方式开关
    private void ControlChange(GameObject obj)
    {
        // Stores 0 when bGravityOn is true and 1 when false, the reverse of the sound and music
        // encoding. Nothing besides GameSettings is changed here.
        AudioManager.instance.PlayButtonOnClick();
        bGravityOn = !bGravityOn;
        widgetGravityOn.gameObject.SetActive(bGravityOn);
        widgetGravityOff.gameObject.SetActive(!bGravityOn);
        if (bGravityOn)
        {
            GameSettings.ControlWay = 0;
        }
        else
        {
            GameSettings.ControlWay = 1;
        }
    }
    //视角开关
    private void SightChange(GameObject obj)
    {
        // Uses the same encoding as ControlChange, so DriveView 0 means bFirstSightOn is true.
        AudioManager.instance.PlayButtonOnClick();
        bFirstSightOn = !bFirstSightOn;
        widgetFirstSightOn.gameObject.SetActive(bFirstSightOn);
        widgetFirstSightOff.gameObject.SetActive(!bFirstSightOn);
        if (bFirstSightOn)
        {
            GameSettings.DriveView = 0;
        }
        else
        {
            GameSettings.DriveView = 1;
        }
    }


    //订购方式开关
    private void PaywayChange(GameObject obj)
    {
        // Unlike the other handlers, this one plays no click sound. On selects the plugin
        // current3rdPayID and saves PayWay 1, and off selects ShopInfoManager.savedPayWay and
        // saves 0. For id 1024 the pay channel is also prepared or restored to match.
        bAlipayOn = !bAlipayOn;
        widgetAlipayOn.gameObject.SetActive(bAlipayOn);
        widgetAlipayOff.gameObject.SetActive(!bAlipayOn);
        if (bAlipayOn)
        {
            Payment.SetActivePlugin(Payment.current3rdPayID);
            GameSettings.PayWay = 1;
            if (Payment.current3rdPayID == 1024)
            {
                ShopInfoManager.PreparePayChannel();
            }
        }
        else
        {
            Payment.SetActivePlugin(ShopInfoManager.savedPayWay);
            GameSettings.PayWay = 0;
            if (Payment.current3rdPayID == 1024)
            {
                ShopInfoManager.RestorePayChannel();
            }
        }
    }


    public void OnClickRestore(GameObject go)
    {
        // Registers a callback for BuyInfoModel.restore with an empty completion action, so
        // nothing in this view changes when it finishes. Start only wires this when restoreButton
        // is assigned.
        Debug.Log("restore");

        AudioManager.instance.PlayButtonOnClick();
        AdPayCallback.Instance.SetCallback(BuyInfoModel.restore, () => { });
    }
}
