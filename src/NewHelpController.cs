using UnityEngine;

/// <summary>
/// The customer-service screen (NewHelpView). Back, confirm or Escape runs the caller's delBack
/// and removes it. The code holds no phone or QQ number, so the call and copy buttons are left
/// without a delegate.
/// </summary>
public class NewHelpController : AbstractController
{
    private NewHelpView helpView;

    private UIEventListener.VoidDelegate delBack;

    void Awake()
    {
        helpView = GetComponent<NewHelpView>();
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
        GameObject go = (GameObject)Object.Instantiate(Resources.Load("Prefab/View/NewViewHelp"));
        NewHelpController controller = go.GetComponent<NewHelpController>();
        controller.delBack = delBack;
        return controller;
    }
}
