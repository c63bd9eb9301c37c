using UnityEngine;

/// <summary>
/// The customer-service screen (NewHelpView); back and confirm close it. The code holds no phone
/// or QQ number, so the call and copy buttons are left without a delegate.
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
