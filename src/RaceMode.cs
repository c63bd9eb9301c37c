/// <summary>
/// The rule of a race type on the race's screen: the base of the timed modes, and itself the mode
/// of a race that only counts places. The race manager calls it each frame, at a new standing of
/// the player and when the player passes a checkpoint.
/// </summary>
public class RaceMode
{
    protected RaceUI_NGUI raceUI;
    protected RaceManager raceMgr;
    /// <summary>
    /// The car the mode watches: the player's.
    /// </summary>
    protected WMCar watchCar;
    /// <summary>
    /// The mode's icon and the rule it shows.
    /// </summary>
    protected string spriteName;
    protected string strTip;

    public RaceMode(RaceUI_NGUI raceUI, string spriteName, string strTip)
    {
        this.raceUI = raceUI;
        this.raceMgr = RaceManager.instance;
        this.watchCar = raceMgr.racer;
        this.spriteName = spriteName;
        this.strTip = strTip;
    }

    public virtual void Reset()
    {
    }

    public virtual void Update(float deltaTime)
    {
    }

    public virtual void OnNewStanding(int standing)
    {
    }

    public virtual void NextCheckPoint()
    {
    }
}
