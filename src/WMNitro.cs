using UnityEngine;

/// <summary>
/// One nitro bar of the hero (WMCar_Hero.driftNitro, WMCar_Hero.stockNitro): it is filled, fired,
/// burns down while the boost lasts and then cools down before it can fire again.
/// </summary>
public class WMNitro
{
    private float mProgress;
    private float mBurnRate;
    private float mCoolTime;
    private float mCoolLeft;
    private bool mFiring;

    /// <summary>
    /// A full bar burns in fullTime seconds times burnRate; after a boost the bar rests coolTime
    /// seconds.
    /// </summary>
    public WMNitro(float progress, float burnRate, float coolTime)
    {
        mProgress = Mathf.Clamp01(progress);
        mBurnRate = burnRate;
        mCoolTime = coolTime;
    }

    /// <summary>
    /// True while the boost burns.
    /// </summary>
    public bool IsFiring
    {
        get { return mFiring; }
    }

    /// <summary>
    /// The bar, 0 (empty) to 1 (full).
    /// </summary>
    public float GetProgress()
    {
        return mProgress;
    }

    /// <summary>
    /// The cool-down still to wait, 1 just after a boost down to 0 when it can fire again.
    /// </summary>
    public float GetCoolTimeProgress()
    {
        return mCoolTime <= 0f ? 0f : mCoolLeft / mCoolTime;
    }

    public void Add(float amount)
    {
        mProgress = Mathf.Clamp01(mProgress + amount);
    }

    /// <summary>
    /// Starts the boost if the bar holds any nitro and is neither burning nor cooling down.
    /// </summary>
    public bool Fire()
    {
        if (mFiring || mCoolLeft > 0f || mProgress <= 0f)
        {
            return false;
        }
        mFiring = true;
        return true;
    }

    /// <summary>
    /// Burns the bar for dt seconds of a boost (a full bar lasting fullTime seconds) or lets the
    /// cool-down run.
    /// </summary>
    public void Update(float dt, float fullTime)
    {
        if (mFiring)
        {
            mProgress -= dt * mBurnRate / fullTime;
            if (mProgress <= 0f)
            {
                mProgress = 0f;
                mFiring = false;
                mCoolLeft = mCoolTime;
            }
        }
        else if (mCoolLeft > 0f)
        {
            mCoolLeft = Mathf.Max(0f, mCoolLeft - dt);
        }
    }
}
