/*
 * Runs the in-race pause menu: Awake hides the race countdown panel and binds the view's resume,
 * restart and quit buttons to the handlers here, Start pushes this controller as a view and
 * records the pause, and Back acts like resume.
 */
using UnityEngine;

public class NewPauseController : AbstractController {

	private NewPauseView pauseView;

	void Awake(){
		if(FindObjectOfType<RaceUI_NGUI>()!=null)
			FindObjectOfType<RaceUI_NGUI>().countTimePanel.SetActive(false);

		pauseView = GetComponent<NewPauseView>();
		pauseView.delResume = Resume;
		pauseView.delRestart = Restart;
		pauseView.delQuit = Quit;
	}

	void Start () {
        PushView(this);
		UMengConstant.Pause();
	}
    
    public override void Update() {
        base.Update();
    }

	private void Resume(GameObject button){
        if (FindObjectOfType<RaceUIBase>() != null) { FindObjectOfType<RaceUIBase>().SetIsPause(false); }
		UMengConstant.Resume();
		RaceManager.instance.raceUI.ContinueRace();
	}

	private void Restart(GameObject button){
		UMengConstant.Resume();
		RaceManager.instance.raceUI.RestartRace();
	}

	private void Quit(GameObject button){
		// Advances the tutorial step only while it is below 5, so 4 becomes 5 and later quits
		// leave it unchanged.
		if(GameSettings.TutorialId < 5){
			GameSettings.TutorialId++;
			AdController.instance.RefreshMode();
		}
		SceneConstant.ShowCommonScene(1);
	}

	public override void Back(GameObject button)
	{
		// Resume never reads its button argument, so null is enough here.
		Resume(null);
	}

	public static AbstractController Create(){
		return ((GameObject)GameObject.Instantiate(Resources.Load("Prefab/View/NewViewPause"))).GetComponent<NewPauseController>();
	}
}
