using UnityEngine;

/// <summary>
/// The lessons of the tutorial race (level 66, while the tutorial is at its first stage, as
/// GameButton and the pause read it). Once the race's cars are on the road it shows its step
/// views one after the other through their Show: the first two at once, the later ones as the
/// player's car passes each step's showDistance. A step that holds the race waits until it is
/// done: a step that lights a race button is done when that button is pressed, any other when its
/// message box is tapped. A later step already seen is passed over, its buttons still handed to
/// the race. The skip button ends the lessons; after the last one the race plays on.
/// </summary>
public class TutorialController : MonoBehaviour
{
    /// <summary>
    /// The steps in their order; the same view may come twice. Step 1 is the opening talk's second
    /// look: once the talk was seen it is passed over and turns on the skip button.
    /// </summary>
    public AbstractTutorialView[] views;

    /// <summary>
    /// The tutorial's camera, which draws a shown step and its dim over the race.
    /// </summary>
    public GameObject cameraObject;

    /// <summary>
    /// The highlight put over a lit button (a prefab carrying HilightWidget).
    /// </summary>
    public GameObject effectButtonSelected;

    /// <summary>
    /// The message box: two lines of text and the caption that asks for a tap. A talk (kind 0)
    /// shows the coach beside it; a tip (kind 1) shows the box alone.
    /// </summary>
    public GameObject msgBox;
    public UISprite spriteCoach;
    public UILabel labelMsg1;
    public UILabel labelMsg2;
    public UILabel labelMsgLast;

    /// <summary>
    /// A dim over the whole screen that takes the taps meant for the race.
    /// </summary>
    public UISprite screenCollider;

    [HideInInspector]
    public RaceUI_NGUI raceUI;
    [HideInInspector]
    public RaceManager raceMgr;

    /// <summary>
    /// The step under way; -1 before the first.
    /// </summary>
    [HideInInspector]
    public int viewIndex = -1;

    private bool mStarted;
    private bool mFinished;
    /// <summary>
    /// GameButton's index of the button the shown step teaches, or -1 when a tap on the message
    /// box ends it.
    /// </summary>
    private int mTaughtButton = -1;

    void Start()
    {
        msgBox.SetActive(false);
        screenCollider.gameObject.SetActive(false);
        cameraObject.SetActive(false);
        UIEventListener.Get(msgBox).onClick = OnClickMsgBox;
        UIEventListener.Get(screenCollider.gameObject).onClick = OnClickScreen;
        if (LevelInfoManager.GetSelectedLevelInfo().Id != LevelInfoData.FIRST_PRACTICE_LEVEL || AdController.instance.tutorialMode != TutorialMode.modeLevel)
        {
            gameObject.SetActive(false);
        }
    }

    void Update()
    {
        if (mFinished)
        {
            return;
        }
        if (!mStarted)
        {
            raceMgr = RaceManager.instance;
            if (raceMgr == null || raceMgr.racer == null)
            {
                return;
            }
            raceUI = raceMgr.raceUI;
            mStarted = true;
            // Every step is handed this controller and starts hidden.
            for (int i = 0; i < views.Length; i++)
            {
                views[i].Show(this, false);
            }
            Switch2NextStep();
            return;
        }
        AbstractTutorialView view = views[viewIndex];
        if (view.isVisible)
        {
            if (raceUI.skip)
            {
                view.StepDone();
            }
            return;
        }
        if (viewIndex < 2)
        {
            // Show passes a step already seen (or skipped) on by itself.
            ShowStep(view);
        }
        else if (raceMgr.heroRegister.passDistance >= view.showDistance)
        {
            if (raceUI.skip || !view.NeedShow())
            {
                view.SetGameButton();
                view.StepDone();
            }
            else
            {
                ShowStep(view);
            }
        }
    }

    private void ShowStep(AbstractTutorialView view)
    {
        view.Show(this, true);
        if (!view.isVisible)
        {
            return;
        }
        bool[] lit = raceUI.gameButton.btnPauseShow;
        for (int i = 0; i < lit.Length; i++)
        {
            if (lit[i])
            {
                mTaughtButton = i;
            }
        }
        ListenTaughtButton(true);
    }

    /// <summary>
    /// Hears the presses of the button the shown step teaches (flag 4 stands for both nitro
    /// buttons), or stops hearing them.
    /// </summary>
    private void ListenTaughtButton(bool listen)
    {
        if (mTaughtButton < 0)
        {
            return;
        }
        GameObject[] buttons = raceUI.gameButton.btn;
        RaceUI_ButtonX[] taught = mTaughtButton == 4
            ? new[] { buttons[4].GetComponent<RaceUI_ButtonX>(), buttons[5].GetComponent<RaceUI_ButtonX>() }
            : new[] { buttons[mTaughtButton].GetComponent<RaceUI_ButtonX>() };
        foreach (RaceUI_ButtonX button in taught)
        {
            if (listen)
            {
                button.delPress += OnPressTaughtButton;
            }
            else
            {
                button.delPress -= OnPressTaughtButton;
            }
        }
    }

    private void OnPressTaughtButton(GameObject go, bool pressed)
    {
        if (pressed && views[viewIndex].isVisible)
        {
            views[viewIndex].StepDone();
        }
    }

    /// <summary>
    /// Hides the step under way and moves on to the next; after the last, the lessons are over.
    /// </summary>
    public void Switch2NextStep()
    {
        if (viewIndex >= 0 && viewIndex < views.Length && views[viewIndex].isVisible)
        {
            views[viewIndex].Show(this, false);
        }
        msgBox.SetActive(false);
        ListenTaughtButton(false);
        mTaughtButton = -1;
        viewIndex++;
        if (viewIndex >= views.Length)
        {
            mFinished = true;
            cameraObject.SetActive(false);
            screenCollider.gameObject.SetActive(false);
            raceUI.gameButton.SetButtonSkip(false);
        }
    }

    /// <summary>
    /// Shows the message box of a talk (kind 0) or a tip (kind 1): the first two texts for tilt
    /// steering, the next two for the steer buttons, and the caption.
    /// </summary>
    public void ShowMsgBox(int kind, int id1, int id2, int id3, int id4, int idLast)
    {
        bool screen = isScreenInputMode();
        spriteCoach.gameObject.SetActive(kind == 0);
        labelMsg1.text = i18n.GetString(screen ? id3 : id1);
        labelMsg2.text = i18n.GetString(screen ? id4 : id2);
        labelMsgLast.text = i18n.GetString(idLast);
        msgBox.SetActive(true);
    }

    /// <summary>
    /// Shows or hides the nitro buttons.
    /// </summary>
    public void ShowControl_Nitro(bool show)
    {
        raceUI.btnNitroLeft.gameObject.SetActive(show);
        raceUI.btnNitroRight.gameObject.SetActive(show);
    }

    /// <summary>
    /// Lays the dim over the screen at that alpha, or takes it away.
    /// </summary>
    public void EnableScreenCollider(bool enable, float alpha)
    {
        screenCollider.alpha = alpha;
        screenCollider.gameObject.SetActive(enable);
    }

    /// <summary>
    /// True when the player steers with the screen's buttons rather than by tilting.
    /// </summary>
    public bool isScreenInputMode()
    {
        return GameSettings.ControlWay == 1;
    }

    private void OnClickMsgBox(GameObject go)
    {
        if (!mFinished && viewIndex >= 0 && views[viewIndex].isVisible && mTaughtButton < 0)
        {
            views[viewIndex].StepDone();
        }
    }

    private void OnClickScreen(GameObject go)
    {
        if (!mFinished && viewIndex >= 0 && views[viewIndex].isVisible)
        {
            views[viewIndex].OnScreenClicked(go);
        }
    }
}
