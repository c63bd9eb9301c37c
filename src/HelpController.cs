using UnityEngine;

/// <summary>
/// The help screen (HelpView, the questions and answers of HelpInfoData).
/// </summary>
public class HelpController : ClosableController
{
    private HelpView helpView;

    void Awake()
    {
        helpView = GetComponent<HelpView>();
        helpView.delBack = Back;
    }

    public static AbstractController Create(UIEventListener.VoidDelegate delBack)
    {
        return Create<HelpController>("Prefab/View/ViewHelp", delBack);
    }
}
