/*
 * Attaches itself to the race manager's GameObject and builds three StrategyGroups (hard, mid,
 * low). It drives them from a repeating heartbeat that starts 10 seconds after Reset and then
 * fires every second. Each beat first lets every group car consider auto nitro, then updates the
 * hard, mid and low groups in that order. The lap and player-event hooks have empty bodies.
 */
using UnityEngine;

public class StrategyManager : MonoBehaviour
{
    public enum HeroEvent
    {
        NONE,
        FireNitro,
        FireNitroEnd,
        CrashRoadSide,
        CrashAI,
        Overtake,
        Behind,
        DriftStart,
        DriftStop,
        DriftNitro,
        DriftNitroEnd
    }

    private float STRATEGRY_HEARTBEAT_TIMEOUT_INTERVAL = 1f;
    private const float STRATEGRY_HEARTBEAT_TIMEBEGIN = 10f;
    private RaceManager raceMgr;
    private WMCar hero;
    private WMCar[] cars;
    private StrategyGroup[] groups = new StrategyGroup[3];

    /// <summary>
    /// Creates the component and runs Setup at once, so the groups exist before Reset schedules the
    /// first heartbeat.
    /// </summary>
    public static StrategyManager Init(RaceManager mgr)
    {
        StrategyManager strategyManager = mgr.gameObject.AddComponent<StrategyManager>();
        strategyManager.Setup(mgr);
        return strategyManager;
    }

    protected virtual void Setup(RaceManager mgr)
    {
        this.raceMgr = mgr;
        this.cars = mgr.cars;
        this.hero = this.raceMgr.racer;
        this.groups[0] = new StrategyGroup(WMCar.CarType.AI_HARD, mgr);
        this.groups[1] = new StrategyGroup(WMCar.CarType.AI_MID, mgr);
        this.groups[2] = new StrategyGroup(WMCar.CarType.AI_LOW, mgr);
        this.Reset();
    }

    public virtual void Reset()
    {
        this.groups[0].Reset();
        this.groups[1].Reset();
        this.groups[2].Reset();
        // Cancelling first means a repeated Reset restarts the 10-second delay instead of adding a
        // second schedule.
        CancelInvoke("HeartBeatTest");
        InvokeRepeating("HeartBeatTest", STRATEGRY_HEARTBEAT_TIMEBEGIN, STRATEGRY_HEARTBEAT_TIMEOUT_INTERVAL);
    }

    private void HitHeroTest()
    {
        // Uses the player's standing as an index into raceMgr.cars, so that array must be ordered
        // by standing. It checks the car at standing + 1 first and returns after a hit, so at most
        // one car hits the player per call.
        if (this.hero.standing < this.raceMgr.PlayerCount - 1)
        {
            WMCar carBehind = this.raceMgr.cars[this.hero.standing + 1];
            if (Mathf.Abs(this.hero.PassDistance - carBehind.PassDistance) < 3f)
            {
                carBehind.HitCar(this.hero);
                return;
            }
        }
        if (this.hero.standing > 0)
        {
            WMCar carAhead = this.raceMgr.cars[this.hero.standing - 1];
            if (Mathf.Abs(this.hero.PassDistance - carAhead.PassDistance) < 3f)
            {
                carAhead.HitCar(this.hero);
            }
        }
    }

    private void AutoN2OTest()
    {
        this.groups[0].AutoN2OTest();
        this.groups[1].AutoN2OTest();
        this.groups[2].AutoN2OTest();
    }

    protected virtual void HeartBeatTest()
    {
        // Nitro runs before the speed-mode updates on each beat.
        this.AutoN2OTest();
        this.groups[0].Update();
        this.groups[1].Update();
        this.groups[2].Update();
    }

    public virtual void OnNewLap(int lap)
    {
    }

    public void OnHeroEvent(HeroEvent evt)
    {
    }
}
