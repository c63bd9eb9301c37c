/*
 * Drives the in-race control buttons for the level 66 tutorial. When the selected level is 66 and
 * the tutorial mode is modeLevel, Update reapplies a visibility mask every frame: btnRunShow in
 * modeRun and btnPauseShow in modePause. For any other level or mode, Update leaves the buttons
 * alone. Both masks have five entries for six buttons, and entry 4 controls both nitro buttons.
 * BtnModeToModeRun moves the buttons shown while paused into the run mask and switches back to
 * modeRun.
 */
using UnityEngine;

public class GameButton : MonoBehaviour
{
    /// <summary>
    /// Entry i shows btn[i] in run mode, and entry 4 also covers btn[5].
    /// </summary>
    public bool[] btnRunShow = new bool[5];
    public bool[] btnPauseShow = new bool[5];

    [Header("依次是0左转，1右转，2左刹车，3右刹车，4氮气，5氮气")]
    public GameObject[] btn = new GameObject[6];
    public UISprite[] btn_Sprite = new UISprite[6];

    public GameObject[] needHide;

    public btnMode mode = btnMode.modeRun;

    public GameObject buttonSkipTutorial;
    void OnEnable()
    {
        // Only level 66 in tutorial modeLevel hides the needHide objects on enable.
        if (LevelInfoManager.GetSelectedLevelInfo().Id == 66 && AdController.instance.tutorialMode == TutorialMode.modeLevel)
        {
            Hide();
        }
    }
    void Start()
    {
        if (LevelInfoManager.GetSelectedLevelInfo().Id == 66 && AdController.instance.tutorialMode == TutorialMode.modeLevel)
        {
            mode = btnMode.modeRun;
            // The skip button starts hidden in both branches.
            SetButtonSkip(false);
        }
        else
        {
            SetButtonSkip(false);
        }
    }

    public void SetButtonSkip(bool isshow)
    {
        buttonSkipTutorial.SetActive(isshow);
    }

    public void Hide()
    {
        if (needHide!=null)
        {
            for (int i = 0; i < needHide.Length; i++)
            {
                needHide[i].SetActive(false);
            }
        }
        
    }
    private void Update()
    {
        if (LevelInfoManager.GetSelectedLevelInfo().Id == 66 && AdController.instance.tutorialMode == TutorialMode.modeLevel)
        {
            if (mode == btnMode.modeRun)
            {
                ModeRun();
            }
            else if (mode == btnMode.modePause)
            {
                ModePause();
            }
        }
    }
    public void ModeRun()
    {
       
        btn[0].SetActive(btnRunShow[0]);
        btn[1].SetActive(btnRunShow[1]);
        btn[2].SetActive(btnRunShow[2]);
        btn[3].SetActive(btnRunShow[3]);
        btn[4].SetActive(btnRunShow[4]);
        btn[5].SetActive(btnRunShow[4]);
        // In run mode every button sprite drops back to depth 10.
        for (int i = 0; i < btn_Sprite.Length; i++)
        {
            btn_Sprite[i].depth = 10;
        }
    }
    public void ModePause()
    {
      
        btn[0].SetActive(btnPauseShow[0]);
        btn[1].SetActive(btnPauseShow[1]);
        btn[2].SetActive(btnPauseShow[2]);
        btn[3].SetActive(btnPauseShow[3]);
        btn[4].SetActive(btnPauseShow[4]);
        btn[5].SetActive(btnPauseShow[4]);
        // Buttons shown while paused are drawn at depth 500 and the rest at 10; sprite 5 is
        // handled after the loop and follows entry 4.
        for (int i = 0; i < btnPauseShow.Length; i++)
        {
            if (btnPauseShow[i]==true)
            {
                btn_Sprite[i].depth = 500;
            }
            else
            {
                btn_Sprite[i].depth = 10;
            }
        }
        if (btnPauseShow[4] == true)
        {
            btn_Sprite[5].depth = 500;
        }
        else
        {
            btn_Sprite[5].depth = 10;
        }
    }

    public void BtnModeToModeRun()
    {
        for (int i = 0; i < btnPauseShow.Length; i++)
        {
            if (btnPauseShow[i])
            {
                btnRunShow[i] = true;
                btnPauseShow[i] = false;
            }
        }
        // Showing the right-turn button in run mode also shows left turn, so a pause mask with
        // only entry 1 set leaves entries 0 and 1 on.
        if (btnRunShow[1])
        {
            btnRunShow[0] = true;
        }
        mode = btnMode.modeRun;
    }

}
