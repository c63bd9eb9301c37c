using UnityEngine;

/// <summary>
/// The about screen, whose text is the prefab's own.
/// </summary>
public class NewAboutController : ClosableController
{
    public ImageButtonWidget btnClose;

    void Start()
    {
        btnClose.SetDelegate(Back);
    }

    public static AbstractController Create(UIEventListener.VoidDelegate delBack)
    {
        return Create<NewAboutController>("Prefab/View/NewViewAbout", delBack);
    }
}
