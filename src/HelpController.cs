using UnityEngine;

/// <summary>
/// The help screen (HelpView, the questions and answers of HelpInfoData). Its close button, or
/// Escape, runs the caller's delBack and removes it.
/// </summary>
public class HelpController : AbstractController
{
    private HelpView helpView;

    private UIEventListener.VoidDelegate delBack;

    void Awake()
    {
        helpView = GetComponent<HelpView>();
        helpView.delBack = Back;
    }

    public override void Back(GameObject button)
    {
        if (delBack != null)
        {
            delBack(button);
        }
        Remove();
    }

    public static AbstractController Create(UIEventListener.VoidDelegate delBack)
    {
        GameObject go = (GameObject)Object.Instantiate(Resources.Load("Prefab/View/ViewHelp"));
        HelpController controller = go.GetComponent<HelpController>();
        controller.delBack = delBack;
        return controller;
    }
}
