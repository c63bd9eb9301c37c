using UnityEngine;

/// <summary>
/// The common menu scene's controller: it opens the scene's panels (see SceneConstant) and holds
/// the 3-D car display that they share. When the scene starts it opens the panel asked for, the
/// main panel unless another was.
/// </summary>
public class CommonController : MonoBehaviour
{
    /// <summary>
    /// Set to open the garage's operate view once, the next time the main panel opens.
    /// </summary>
    public static bool RESET;

    /// <summary>
    /// 1 skips the main panel's ad once.
    /// </summary>
    public static int canShowAd;

    public CarShowWidget carShowWidget;

    void Start()
    {
        LevelView.instance.gameObject.SetActive(false);
        ShowPanel(SceneConstant.ScenePending);
        SceneConstant.ScenePending = 1;
    }

    /// <summary>
    /// 0 level select, 1 the main panel, 2 the exam ladder, 4 the car list.
    /// </summary>
    public void ShowPanel(int panel)
    {
        switch (panel)
        {
            case 0:
                LevelView.instance.gameObject.SetActive(true);
                LevelView.instance.Resume();
                break;
            case 1:
                PanMainController.Create(this);
                break;
            case 2:
                PanGradeController.Create(this);
                break;
            case 4:
                CarView.Create(this);
                break;
        }
    }

    public void DisableView()
    {
        carShowWidget.Disabled();
    }

    public void EnableView()
    {
        carShowWidget.Enabled();
    }

    /// <summary>
    /// Turns the car display to the garage's view with its function buttons up.
    /// </summary>
    public void ShowOperateView()
    {
        carShowWidget.Enabled();
        carShowWidget.SetRotationValue("operate");
    }
}
