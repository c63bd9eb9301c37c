/*
 * Shows the settings view. Create instantiates the prefab at the root's position and keeps the
 * update callback in a static field. On close, the view's panel plays Out, and 0.2 seconds later
 * the callback runs and the object removes itself.
 */
using UnityEngine;

public class NewSettingController : AbstractController
{
    private NewSettingView settingView;
    /// <summary>
    /// This is static so that Create can set it before any instance exists, and each later Create
    /// replaces it.
    /// </summary>
    private static UIEventListener.VoidDelegate delUpdateUI;
    void Awake()
    {
        settingView = GetComponent<NewSettingView >();
        settingView.delClose = Close;
    }
    void Start()
    {
        UMengConstant.CheckFirstSettingView();
    }

    private void Close(GameObject obj)
    {
        settingView.panel .Out();
        Invoke("CloseInvoke", 0.2f);
    }
    protected void CloseInvoke()
    {
        delUpdateUI(null);
        Back(null);
    }
    public override void Back(GameObject button)
    {
        Remove();
    }
    private static void Init(UIEventListener.VoidDelegate delUpdate)
    {
        delUpdateUI = delUpdate;
    }
    public static GameObject Create(UIEventListener.VoidDelegate delUpdateUI, Transform root)
    {
        GameObject view = (GameObject)GameObject.Instantiate(Resources.Load("Prefab/View/NewViewSetting"));
        view.transform.localPosition = root.localPosition;
        Init(delUpdateUI);
        return view;
    }
}
