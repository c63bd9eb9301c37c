using UnityEngine;

/// <summary>
/// The player's car. It steers across the road and brakes as the player's input says (UserInput,
/// which the race HUD's buttons press, or the phone's tilt as GameSettings.ControlWay chooses),
/// and its driver (ScreenDriver or SensorDriver) turns that input into the body's lean and drift.
/// Two nitro bars boost it: driftNitro, filled by drifting and by the nitro picked on the road,
/// and stockNitro, filled from the player's N2O bottles (GameSettings.CountN2O), which cools down
/// after each boost.
/// </summary>
public class WMCar_Hero : WMCar
{
    /// <summary>
    /// m/s across the road at full steering.
    /// </summary>
    private const float STEER_SPEED = 8f;

    /// <summary>
    /// Seconds the stock nitro rests after a boost.
    /// </summary>
    private const float STOCK_NITRO_COOL_TIME = 5f;

    /// <summary>
    /// The first stage of nitro (AdController.n20AddSpeed_1, n20AddAcc_1): a bar of
    /// AdController.n20Time seconds holding startN20progress seconds at the start. Drifting fills
    /// it at driftAddN20Speed times the speed it burns; a bottle picked on the road adds n20num of
    /// a bar.
    /// </summary>
    public WMNitro driftNitro;

    /// <summary>
    /// The second stage (n20AddSpeed_2, n20AddAcc_2), burning n20speed times as fast: each of the
    /// player's bottles adds n20num of a bar.
    /// </summary>
    public WMNitro stockNitro;

    private WMUserInput mUserInput;
    private AbstractDriver mDriver;

    /// <summary>
    /// The player's input, which the race HUD presses and releases.
    /// </summary>
    public WMUserInput UserInput
    {
        get { return mUserInput; }
    }

    void Awake()
    {
        AdController ad = AdController.instance;
        isAutoDriver = false;
        driftNitro = new WMNitro(ad.startN20progress / ad.n20Time, 1f, 0f);
        stockNitro = new WMNitro(0f, ad.n20speed, STOCK_NITRO_COOL_TIME);
        mUserInput = new WMUserInput(GameSettings.ControlWay == 0);
    }

    protected override void Start()
    {
        base.Start();
        if (mUserInput.IsTilt)
        {
            mDriver = new SensorDriver(body, wayKnow, mUserInput);
        }
        else
        {
            mDriver = new ScreenDriver(body, wayKnow, mUserInput);
        }
        mDriver.Reset();
    }

    void Update()
    {
        body.carSteer = mUserInput.CarSteer;
        mDriver.Update();
    }

    /// <summary>
    /// Fires the drift nitro, if its bar holds any and is not burning.
    /// </summary>
    public bool FireDriftNitro()
    {
        if (RaceFinished || !driftNitro.Fire())
        {
            return false;
        }
        register.AddN2OFire();
        return true;
    }

    /// <summary>
    /// Fires the stock nitro with one of the player's N2O bottles, unless it burns or cools down
    /// or no bottle is left.
    /// </summary>
    public bool FireStockNitro()
    {
        if (RaceFinished || stockNitro.IsFiring || stockNitro.GetCoolTimeProgress() > 0f || GameSettings.CountN2O <= 0)
        {
            return false;
        }
        GameSettings.CountN2O -= 1;
        stockNitro.Add(AdController.instance.n20num);
        stockNitro.Fire();
        register.AddN2OFire();
        return true;
    }

    /// <summary>
    /// A nitro bottle picked on the road (N2OPickManager) fills the drift nitro's bar.
    /// </summary>
    void OnN2OPicked()
    {
        driftNitro.Add(AdController.instance.n20num);
    }

    protected override void UpdateNitro(float dt)
    {
        AdController ad = AdController.instance;
        driftNitro.Update(dt, ad.n20Time);
        stockNitro.Update(dt, ad.n20Time);
        if (IsDrift && !driftNitro.IsFiring)
        {
            driftNitro.Add(dt * ad.driftAddN20Speed / ad.n20Time);
        }
        currentEffectNitros = (driftNitro.IsFiring ? 1 : 0) | (stockNitro.IsFiring ? 2 : 0);
    }

    protected override float GetTargetSpeed()
    {
        AdController ad = AdController.instance;
        return base.GetTargetSpeed() + (driftNitro.IsFiring ? ad.n20AddSpeed_1 : 0f) + (stockNitro.IsFiring ? ad.n20AddSpeed_2 : 0f);
    }

    protected override float GetAcceleration()
    {
        AdController ad = AdController.instance;
        return base.GetAcceleration() + (driftNitro.IsFiring ? ad.n20AddAcc_1 : 0f) + (stockNitro.IsFiring ? ad.n20AddAcc_2 : 0f);
    }

    protected override bool IsBraking()
    {
        return mUserInput.BrakeKey;
    }

    protected override float GetSteerSpeed()
    {
        return body.carSteer * STEER_SPEED;
    }
}
