/*
 * State machine for one car's driver, holding the car body, its race-way awareness and its input
 * source. Each AbstractDriverState registers itself into the states array through SetState when
 * constructed. Switch2State then calls OnLeave on the old holder and OnEnter on the new one,
 * passing the previous state and three optional arguments. Section changes from the awareness
 * object go to the body first and then to the current state.
 */
using UnityEngine;

public class AbstractDriver
{

    public WMH1 body;

    public WMRaceWayAwareness wayKnow;

    public PE_IUserInput userInput;

    public DriverState currentStateIndex = DriverState.LF;
    public AbstractDriverState currentStateHolder = null;
    protected float currentTime = 0.0f;

    /// <summary>
    /// Indexed by DriverState; COUNT only sizes the array. A slot stays null until a state object
    /// for that index is constructed.
    /// </summary>
    protected AbstractDriverState[] states = new AbstractDriverState[(int)DriverState.COUNT];

    public AbstractDriver(WMH1 body, WMRaceWayAwareness wayKnow, PE_IUserInput userInput)
    {

        this.body = body;
        this.userInput = userInput;
        this.wayKnow = wayKnow;

        wayKnow.SetSectionChangedCallback(OnSectionChanged);
    }

    public void SetState(DriverState stateIndex, AbstractDriverState stateHolder)
    {

        this.states[(int)stateIndex] = stateHolder;
    }

    public virtual void Reset()
    {

        // Always returns to LF and installs OnSectionChanged again as the awareness callback.
        Switch2State(DriverState.LF);

        wayKnow.SetSectionChangedCallback(OnSectionChanged);
    }

    public void Switch2State(DriverState state, float arg1 = 0.0f, float arg2 = 0.0f, float arg3 = 0.0f)
    {

        DriverState prev = currentStateIndex;

        // The index changes before OnLeave runs, so the old state already sees the new index;
        // currentTime restarts at zero on every switch.
        currentStateIndex = state;
        currentTime = 0;

        if (null != currentStateHolder)
        {

            currentStateHolder.OnLeave(state);
        }

        // The target slot must have been registered beforehand, or OnEnter is called on null.
        currentStateHolder = states[(int)currentStateIndex];
        currentStateHolder.OnEnter(prev, arg1, arg2, arg3);
    }

    protected virtual void OnSectionChanged(bool next)
    {
        // body hears of the change before the current state does.
        this.body.OnSectionChanged(next);
        if (null != this.currentStateHolder)
        {

            this.currentStateHolder.OnSectionChanged(next);
        }
    }

    public virtual void FixedUpdate()
    {

    }

    public virtual void Update()
    {

    }

    public enum DriverState
    {

        LF, // lanefollow
        LT, // left turn
        CT, // center turn
        DI, // drift in
        DH, // drift hold
        DD, // drift dash
        DS, // drift sndealrator
        COUNT
    }
};
