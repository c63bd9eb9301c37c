using UnityEngine;

/// <summary>
/// The about screen, whose text is the prefab's own. Its close button, or Escape, runs the
/// caller's delBack and removes it.
/// </summary>
public class NewAboutController : AbstractController
{
    public ImageButtonWidget btnClose;

    private UIEventListener.VoidDelegate delBack;

    void Start()
    {
        btnClose.SetDelegate(Back);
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
        GameObject go = (GameObject)Object.Instantiate(Resources.Load("Prefab/View/NewViewAbout"));
        NewAboutController controller = go.GetComponent<NewAboutController>();
        controller.delBack = delBack;
        return controller;
    }
}
