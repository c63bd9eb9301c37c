using UnityEngine;

/// <summary>
/// A screen opened over its caller from a prefab. Its close button, or Escape, runs the caller's
/// delBack and removes it.
/// </summary>
public class ClosableController : AbstractController
{
    private UIEventListener.VoidDelegate delBack;

    public override void Back(GameObject button)
    {
        if (delBack != null)
        {
            delBack(button);
        }
        Remove();
    }

    protected static AbstractController Create<T>(string prefab, UIEventListener.VoidDelegate delBack) where T : ClosableController
    {
        T controller = ((GameObject)Object.Instantiate(Resources.Load(prefab))).GetComponent<T>();
        controller.delBack = delBack;
        return controller;
    }
}
