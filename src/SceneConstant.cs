using UnityEngine;

/// <summary>
/// The common menu scene, TestScene, and its panels: 0 level select, 1 the main panel (garage),
/// 2 the exam ladder, 3 award rank, 4 the car list. A panel asked for while another scene is up
/// opens once TestScene has loaded.
/// </summary>
public class SceneConstant
{
    public const string COMMON_SCENE = "TestScene";

    public static bool isAwardRank;

    /// <summary>
    /// The panel the current one was opened from, -1 for none.
    /// </summary>
    public static int SceneLast = -1;

    /// <summary>
    /// The panel TestScene opens when it has loaded.
    /// </summary>
    public static int ScenePending = 1;

    /// <summary>
    /// The common scene's controller, or null while another scene is up.
    /// </summary>
    public static CommonController CommonController
    {
        get { return Object.FindObjectOfType<CommonController>(); }
    }

    public static void ShowCommonScene(int panel)
    {
        CommonController common = CommonController;
        if (null == common)
        {
            ScenePending = panel;
            Application.LoadLevel(COMMON_SCENE);
        }
        else
        {
            common.ShowPanel(panel);
        }
    }

    /// <summary>
    /// Leaves panel now, whose controller is from, for panel next.
    /// </summary>
    public static void ReplaceScene(AbstractController from, int? now, int next)
    {
        SceneLast = now.HasValue ? now.Value : -1;
        from.gameObject.SetActive(false);
        ShowCommonScene(next);
    }
}
