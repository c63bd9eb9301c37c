using UnityEngine;

/// <summary>
/// The customer-service screen (NewHelpView); back and confirm close it. The call and copy
/// buttons get no delegate.
/// </summary>
public class NewHelpController : ClosableController
{
    private NewHelpView helpView;

    void Awake()
    {
        helpView = GetComponent<NewHelpView>();
        helpView.delBack = Back;
    }

    public static AbstractController Create(UIEventListener.VoidDelegate delBack)
    {
        return Create<NewHelpController>("Prefab/View/NewViewHelp", delBack);
    }
}
