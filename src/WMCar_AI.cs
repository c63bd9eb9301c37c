using UnityEngine;

/// <summary>
/// A car the AI drives: it keeps its lane at the speed it is held to, and boosts with nitro as
/// AdController.aiN20Info tunes it.
/// </summary>
public class WMCar_AI : WMCar
{
    private float mN2OTimeLeft;
    private float mN2OCoolLeft;
    private float mN2OSpeed;

    /// <summary>
    /// Tried once a second by the car's StrategyGroup: a car behind the hero by more than
    /// behindDistance boosts for minN20Time to maxN20Time seconds, gaining addSpeed each second up
    /// to addMaxSpeed; it stops once it leads the hero by stopN20Disance, rests coolTime seconds
    /// after a boost, and never starts one within endDistance of the finish.
    /// </summary>
    public override void AutoN2O()
    {
        AiN20Info n2o = AdController.instance.aiN20Info;
        WMCar hero = RaceManager.instance.racer;
        if (mN2OTimeLeft > 0f)
        {
            if (PassDistance - hero.PassDistance > n2o.stopN20Disance)
            {
                StopN2O();
            }
            else
            {
                mN2OSpeed = Mathf.Min(n2o.addMaxSpeed, mN2OSpeed + n2o.addSpeed);
            }
            return;
        }
        float raceLength = RaceManager.instance.raceway.RoadLength * RaceManager.levelConfig.circles;
        if (mN2OCoolLeft > 0f || RaceFinished || raceLength - PassDistance < n2o.endDistance)
        {
            return;
        }
        if (hero.PassDistance - PassDistance > n2o.behindDistance)
        {
            mN2OTimeLeft = Random.Range(n2o.minN20Time, n2o.maxN20Time);
            mN2OSpeed = Mathf.Min(n2o.addMaxSpeed, n2o.addSpeed);
            currentEffectNitros = 1;
        }
    }

    private void StopN2O()
    {
        mN2OTimeLeft = 0f;
        mN2OSpeed = 0f;
        mN2OCoolLeft = AdController.instance.aiN20Info.coolTime;
        currentEffectNitros = 0;
    }

    protected override void UpdateNitro(float dt)
    {
        if (mN2OTimeLeft > 0f)
        {
            mN2OTimeLeft -= dt;
            if (mN2OTimeLeft <= 0f)
            {
                StopN2O();
            }
        }
        else if (mN2OCoolLeft > 0f)
        {
            mN2OCoolLeft -= dt;
        }
    }

    protected override float GetTargetSpeed()
    {
        return base.GetTargetSpeed() + mN2OSpeed;
    }
}
