/*
 * Base for one driver state. Its constructor copies the driver's body, awareness, input and
 * position info, then registers the instance under the given index, so building the object is what
 * makes the state reachable. Subclasses override the enter, leave, update, check and section
 * hooks, all of which are empty or return false here.
 */
using UnityEngine;

public class AbstractDriverState
{

    protected AbstractDriver driver;

    protected WMH1 body;

    protected WMRaceWayAwareness wayKnow;

    protected PE_IUserInput userInput;

    protected WMSectionPositionInfo posInfo;

    public AbstractDriverState(AbstractDriver abstractDriver, AbstractDriver.DriverState state)
    {

        driver = abstractDriver;
        body = abstractDriver.body;
        wayKnow = abstractDriver.wayKnow;
        userInput = abstractDriver.userInput;
        // Read once here, so this keeps whatever posInfo object wayKnow held at construction.
        posInfo = wayKnow.posInfo;

        abstractDriver.SetState(state, this);
    }

    public virtual void OnEnter(AbstractDriver.DriverState stateFrom, float arg1, float arg2, float arg3)
    {

    }

    public virtual void OnLeave(AbstractDriver.DriverState stateTo)
    {

    }

    public virtual void Update(float currentTime)
    {

    }

    public virtual bool Check(float currentTime)
    {

        return false;
    }

    public virtual void OnSectionChanged(bool next)
    {

    }

    protected virtual void Switch2State(AbstractDriver.DriverState state, float arg1 = 0.0f, float arg2 = 0.0f, float arg3 = 0.0f)
    {
        // Lets a state trigger a transition; the current holder's OnLeave runs before the target's
        // OnEnter.
        this.driver.Switch2State(state, arg1, arg2, arg3);
    }
};
