/*
 * Base for tutorial step views run by a TutorialController. Show decides whether a step is skipped
 * or displayed. A displayed step activates the tutorial camera and the view, counts the showing in
 * PlayerPrefs, usually suspends the race and sets which game buttons appear in pause mode. Hiding
 * resumes the race. Highlight helpers raise a control's widget depths by 500 and attach a message
 * effect, and the unlight helpers lower them again. StepDone moves the controller to the next
 * step.
 */
using UnityEngine;

public abstract class AbstractTutorialView : MonoBehaviour
{

    public float showDistance = 0;

    protected TutorialController tc;
    public bool isVisible = false;

    protected HilightWidget selectorLeft;

    protected HilightWidget selectorRight;

    protected bool needSuspend = true;
    protected float startTime;

    /// <summary>
    /// Looks up gameObject once and reuses it afterwards.
    /// </summary>
    protected GameObject cachedGameObject { get { if (objGame == null) { objGame = gameObject; } return objGame; } }

    private GameObject objGame;
    private static UIWidget[] hiliWidgets;

    protected int ShowCount
    {
        // Stored in PlayerPrefs under the GameObject name, so views with the same name share one
        // count and it persists across runs.
        get { return PlayerPrefs.GetInt(cachedGameObject.name, 0); }
        set { PlayerPrefs.SetInt(cachedGameObject.name, value); }
    }

    public virtual void Show(TutorialController controller, bool show)
    {
        tc = controller;

        // A global skip flag ends any step at once and restores run mode.
        if (show && tc.raceUI.skip)
        {
            StepDone();
            return;
        }
        // Already-seen steps 0 and 1 are skipped; for step 1 the skip button is enabled first.
        // Steps 2 and above still show even after being seen.
        if (show && !NeedShow() && tc.viewIndex < 2)
        {
            if (tc.viewIndex == 1)
            {
                tc.raceUI.gameButton.SetButtonSkip(true);
            }
            StepDone();
            return;
        }
        tc.cameraObject.SetActive(show);
        gameObject.SetActive(show);
        isVisible = show;
        if (show)
        {
            tc.raceUI.ResetGamebtn();
            startTime = Time.realtimeSinceStartup;
            // Step 1 does not raise its count. Step 0 shows on the first run, its count goes to 1,
            // and it is skipped on later runs.
            if (tc.viewIndex != 1)
            {
                ShowCount++;
            }
            // Subclasses clear needSuspend to leave the race running while they are visible.
            if (needSuspend)
            {
                tc.raceMgr.Suspend();
            }
            SetGameButton();
        }
        else
        {
            if (needSuspend)
            {
                tc.raceMgr.Continue();
            }
        }
    }

    public void SetGameButton()
    {
        Debug.LogWarning("------------>" + tc.viewIndex);
        // Each step index enables particular pause-mode buttons. Flags are only set to true here
        // and never cleared, and indexes without a case change nothing before the mode switch.
        switch (tc.viewIndex)
        {
            case 2:
                if (tc.isScreenInputMode())
                {
                    tc.raceUI.gameButton.btnPauseShow[1] = true;
                }
                break;
            case 4:
                if (tc.isScreenInputMode())
                {
                    tc.raceUI.gameButton.btnPauseShow[1] = true;
                }
                tc.raceUI.gameButton.btnPauseShow[3] = true;
                break;
            case 5:
                tc.raceUI.gameButton.btnPauseShow[4] = true;
                break;
            case 6:
                if (tc.isScreenInputMode())
                {
                    tc.raceUI.gameButton.btnPauseShow[0] = true;
                }
                tc.raceUI.gameButton.btnPauseShow[3] = true;
                break;
            case 7:
                tc.raceUI.gameButton.btnPauseShow[4] = true;
                break;
        }
        tc.raceUI.gameButton.mode = btnMode.modePause;
    }

    /// <summary>
    /// Unlike StepDone1, this also puts the game button back into run mode.
    /// </summary>
    public void StepDone()
    {
        tc.Switch2NextStep();
        tc.raceUI.gameButton.BtnModeToModeRun();
    }

    public void StepDone1()
    {
        tc.Switch2NextStep();
    }

    public virtual void Suspend()
    {
        
    }

    public virtual void Continue()
    {
        
    }

    public virtual void OnScreenClicked(GameObject go)
    {

    }

    public virtual bool NeedShow()
    {

        return ShowCount == 0;
    }

    public virtual bool SuspendBeforePreview()
    {

        return false;
    }

    public HilightWidget HilightSelectorObject(GameObject go, HilightWidget.MsgPosition position, int msg)
    {

        // The static array is overwritten on each highlight or unlight call.
        hiliWidgets = go.GetComponentsInChildren<UIWidget>();

        int offset = 500;
        for (int i = 0; i < hiliWidgets.Length; i++)
        {

            // Lifts the control above other UI. Each highlight must be matched by exactly one
            // unlight, or the depths stay offset by 500 per unmatched call.
            hiliWidgets[i].depth += offset;
        }

        // The effect prefab is parented under the control with zero position and rotation and unit
        // scale; its message is the localized string with id msg.
        Transform trans = Instantiate(tc.effectButtonSelected).transform;
        trans.parent = go.transform;
        trans.localPosition = trans.localEulerAngles = Vector3.zero;
        trans.localScale = Vector3.one;

        HilightWidget widget = trans.GetComponent<HilightWidget>();
        widget.SetMessage(i18n.GetString(msg), position);
        
        return widget;
    }

    public void UnlightSelectorObject(GameObject go, HilightWidget effectObject)
    {

        if (null != effectObject)
        {

            // Destroy is deferred to the end of the frame.
            Destroy(effectObject.gameObject);
        }

        hiliWidgets = go.GetComponentsInChildren<UIWidget>();

        int offset = -500;
        for (int i = 0; i < hiliWidgets.Length; i++)
        {

            hiliWidgets[i].depth += offset;
        }

    }

    public bool CheckPasstime(float time)
    {
        // Uses real time, which is not affected by Time.timeScale, so the elapsed time counts from
        // Show even while the race is paused.
        return Time.realtimeSinceStartup - startTime > time;
    }

    protected HilightWidget HilightButton(RaceUI_ButtonX btn, HilightWidget.MsgPosition position, int msg, UIEventListener.BoolDelegate hdlr)
    {

        // Press scaling is off while highlighted and is turned back on by UnlightButton.
        btn.EnablePressScale = false;
        HilightWidget selector = HilightSelectorObject(btn.cachedGameObject, position, msg);
        selector.SetPressedHandler(hdlr);
        return selector;
    }

    protected void UnlightButton(RaceUI_ButtonX btn, HilightWidget effectObject)
    {

        btn.EnablePressScale = true;
        // Any effect other than selectorLeft clears selectorRight.
        if (effectObject == selectorLeft)
        {
            selectorLeft = null;
        }
        else
        {
            selectorRight = null;
        }
        UnlightSelectorObject(btn.cachedGameObject, effectObject);
    }
}
