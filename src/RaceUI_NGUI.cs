using UnityEngine;

/// <summary>
/// The race screen. It shows the player's place, lap and time (and a race mode's clock in
/// remainTime), feeds the player's car from the steer, brake and nitro buttons, flashes the nitro
/// overlay while the car burns nitro, and runs the pause: the pause button holds the race, and
/// ContinueRace lets it go on after a three-second count. When the race starts it sets up the
/// race's sounds and keeps the phone's screen awake.
/// </summary>
public class RaceUI_NGUI : RaceUIBase
{
    /// <summary>
    /// Seconds counted before a paused race goes on.
    /// </summary>
    private const int RESUME_COUNT = 3;

    public UILabel labelPosition;
    public UILabel labelLap;
    public UILabel labelTime;
    /// <summary>
    /// A race mode's clock; hidden unless the mode shows it.
    /// </summary>
    public UILabel remainTime;
    /// <summary>
    /// The count-down of a total-time race's last seconds; hidden until the mode starts it.
    /// </summary>
    public CountDownWidget label10sCountDown;

    /// <summary>
    /// The control buttons as GameButton orders them: left, right, left brake, right brake, and
    /// the nitro on either side.
    /// </summary>
    public RaceUI_ButtonX btnTurnLeft;
    public RaceUI_ButtonX btnTurnRight;
    public RaceUI_ButtonX btnBrakeLeft;
    public RaceUI_ButtonX btnBrakeRight;
    public RaceUI_ButtonX btnNitroLeft;
    public RaceUI_ButtonX btnNitroRight;
    public GameButton gameButton;
    public GameObject btnPause;

    /// <summary>
    /// The count shown before a paused race goes on.
    /// </summary>
    public GameObject countTimePanel;
    public UILabel labelCountTime;

    public ScreenNitro screenNitro;

    /// <summary>
    /// True once the player skipped the practice level's tutorial: its steps finish as they come.
    /// </summary>
    [HideInInspector]
    public bool skip;

    private RaceManager raceMgr;
    private SoundController soundController;
    private bool mRaceReady;
    private bool mResuming;
    private float mResumeStartTime;
    private AbstractController mPause;

    void Awake()
    {
        btnTurnLeft.delPress = OnPressTurnLeft;
        btnTurnRight.delPress = OnPressTurnRight;
        btnBrakeLeft.delPress = OnPressBrake;
        btnBrakeRight.delPress = OnPressBrake;
        btnNitroLeft.delPress = OnPressNitro;
        btnNitroRight.delPress = OnPressNitro;
        UIEventListener.Get(btnPause).onClick = OnClickPause;
        UIEventListener.Get(gameButton.buttonSkipTutorial).onClick = OnClickSkip;

        remainTime.gameObject.SetActive(false);
        label10sCountDown.gameObject.SetActive(false);
        countTimePanel.SetActive(false);
        screenNitro.gameObject.SetActive(false);
    }

    void Update()
    {
        raceMgr = RaceManager.instance;
        if (raceMgr == null || raceMgr.racer == null)
        {
            return;
        }
        if (!mRaceReady)
        {
            StartRace();
        }
        if (mResuming)
        {
            UpdateResume();
        }
        if (!RaceManager.isFinish)
        {
            CountControlTime(Time.deltaTime);
        }
        UpdatePositionInfo();
        RaceRegister register = raceMgr.racer.register;
        labelLap.text = (System.Array.IndexOf(register.laps, register.CurrentLap) + 1) + "/" + register.laps.Length;
        labelTime.text = Utils.ConvertTime2String(register.totalTime);
        screenNitro.gameObject.SetActive(raceMgr.racer.currentEffectNitros != 0 && !RaceManager.isFinish);
    }

    /// <summary>
    /// The race's cars are on the road: its sounds start on the player's car and the screen
    /// stays awake while racing.
    /// </summary>
    private void StartRace()
    {
        mRaceReady = true;
        soundController = FindObjectOfType<SoundController>();
        soundController.Setup(FindObjectOfType<RaceResource>(), raceMgr.racer);
        soundController.PlayBackgroundMusic(true);
        if (SleepModeManager.instance != null)
        {
            SleepModeManager.instance.ScreenNeverSleep();
        }
    }

    void OnDestroy()
    {
        // A race left while held (the pause's Quit) lets time run again.
        Time.timeScale = 1f;
        if (SleepModeManager.instance != null)
        {
            SleepModeManager.instance.OnGameDestroyed();
        }
    }

    /// <summary>
    /// Shows the player's place among the racers, as 2/6. A race mode calls it while the race is
    /// built, before this screen's first Update.
    /// </summary>
    public void UpdatePositionInfo()
    {
        raceMgr = RaceManager.instance;
        labelPosition.text = (raceMgr.racer.standing + 1) + "/" + raceMgr.PlayerCount;
    }

    private WMUserInput HeroInput
    {
        get { return ((WMCar_Hero)raceMgr.racer).UserInput; }
    }

    private void OnPressTurnLeft(GameObject go, bool pressed)
    {
        HeroInput.PressSteer(-1, pressed);
    }

    private void OnPressTurnRight(GameObject go, bool pressed)
    {
        HeroInput.PressSteer(1, pressed);
    }

    private void OnPressBrake(GameObject go, bool pressed)
    {
        HeroInput.PressBrake(pressed);
    }

    /// <summary>
    /// Either nitro button, as it is pressed, fires the nitro won by drifting, or when that bar is
    /// empty or burning, a bottle of the player's N2O; with no bottle left the race holds on the
    /// N2O pause.
    /// </summary>
    private void OnPressNitro(GameObject go, bool pressed)
    {
        WMCar_Hero hero = (WMCar_Hero)raceMgr.racer;
        if (pressed && !hero.FireDriftNitro() && !hero.FireStockNitro() && GameSettings.CountN2O <= 0)
        {
            OnClickPause(go);
        }
    }

    /// <summary>
    /// Lets go of every control button, as when a tutorial step or the pause covers them.
    /// </summary>
    public void ResetGamebtn()
    {
        btnTurnLeft.Release();
        btnTurnRight.Release();
        btnBrakeLeft.Release();
        btnBrakeRight.Release();
        btnNitroLeft.Release();
        btnNitroRight.Release();
    }

    private void OnClickSkip(GameObject go)
    {
        skip = true;
        gameButton.SetButtonSkip(false);
    }

    /// <summary>
    /// The pause button holds the race and its sounds and opens the pause screen; a nitro button
    /// opens the N2O pause.
    /// </summary>
    private void OnClickPause(GameObject go)
    {
        if (IsPause || RaceManager.isFinish)
        {
            return;
        }
        SetIsPause(true);
        mResuming = false;
        countTimePanel.SetActive(false);
        ResetGamebtn();
        raceMgr.Suspend();
        soundController.OnPauseGame();
        mPause = go == btnPause ? NewPauseController.Create() : NewN2OPauseController.Create(button => ContinueRace());
    }

    /// <summary>
    /// The pause is closed: the race goes on after a count of three real seconds.
    /// </summary>
    public void ContinueRace()
    {
        mPause.Remove();
        mResuming = true;
        mResumeStartTime = Time.realtimeSinceStartup;
        labelCountTime.text = RESUME_COUNT.ToString();
        countTimePanel.SetActive(true);
        soundController.PlayResumeSound();
    }

    private void UpdateResume()
    {
        float passed = Time.realtimeSinceStartup - mResumeStartTime;
        if (passed < RESUME_COUNT)
        {
            labelCountTime.text = (RESUME_COUNT - (int)passed).ToString();
            return;
        }
        mResuming = false;
        countTimePanel.SetActive(false);
        SetIsPause(false);
        raceMgr.Continue();
        soundController.OnResumeGame();
    }

    /// <summary>
    /// The race starts again from the grid, its clock and count-downs cleared.
    /// </summary>
    public void RestartRace()
    {
        if (mPause != null)
        {
            mPause.Remove();
        }
        mResuming = false;
        SetIsPause(false);
        countTimePanel.SetActive(false);
        remainTime.gameObject.SetActive(false);
        label10sCountDown.gameObject.SetActive(false);
        ResetGamebtn();
        soundController.StopAll();
        raceMgr.Restart();
        soundController.PlayBackgroundMusic(true);
    }
}
