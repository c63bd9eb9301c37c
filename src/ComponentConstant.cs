using UnityEngine;

/// <summary>
/// Makes the game's common dialogs: the hint dialog (a title, a message, confirm and cancel) and
/// the achievement-rank dialog. One of each is open at a time; a new one replaces the old.
/// </summary>
public class ComponentConstant
{
    /// <summary>
    /// The input dialog's type after an award-rank race: it asks for the details a prize is sent
    /// to.
    /// </summary>
    public const int UPDATE_INFO_TYPE_AFTER_GAME = 1;

    private static NewDialogHintController dialog;

    private static GameObject dialogArchive;

    /// <summary>
    /// Opens the hint dialog under parent, or under the controller's screen when parent is null.
    /// Either button closes it, then runs its delegate; delCancel may be null.
    /// </summary>
    public static NewDialogHintController CreateDialog(GameObject parent, AbstractController controller, string title, string text, UIEventListener.VoidDelegate delConfirm, UIEventListener.VoidDelegate delCancel)
    {
        RemoveDialog();
        GameObject go = Create("Prefab/View/NewViewDialogHint", null == parent ? controller.gameObject : parent);
        dialog = go.GetComponent<NewDialogHintController>();
        go.GetComponent<NewDialogHintView>().Init(title, text, delegate(GameObject button)
        {
            RemoveDialog();
            if (delConfirm != null)
            {
                delConfirm(button);
            }
        }, delegate(GameObject button)
        {
            RemoveDialog();
            if (delCancel != null)
            {
                delCancel(button);
            }
        });
        return dialog;
    }

    /// <summary>
    /// Closes the hint dialog, if one is open, and lets the level view scroll again.
    /// </summary>
    public static void RemoveDialog()
    {
        if (null != dialog)
        {
            dialog.EnableLevelView();
            dialog.Remove();
        }
        dialog = null;
    }

    /// <summary>
    /// Opens the input dialog under parent, or under the controller's screen when parent is null,
    /// showing the player's name, real name and phone. Confirm or cancel closes it, then runs
    /// delResult with type and whether it was confirmed, then delClose if given.
    /// </summary>
    public static NewDialogInputController CreateInputDialog(AbstractController controller, GameObject parent, UIEventListener.VoidDelegate delClose, string title, string text, string name, string realName, string phone, bool showName, bool showRealName, bool showPhone, bool showCancel, int type, UIEventListener.IntDelegate delResult)
    {
        GameObject go = Create("Prefab/View/NewViewDialogInput", null == parent ? controller.gameObject : parent);
        NewDialogInputController input = go.GetComponent<NewDialogInputController>();
        input.Init(title, text, name, realName, phone, showName, showRealName, showPhone, showCancel, type, delResult, delClose);
        return input;
    }

    /// <summary>
    /// Opens the achievement ranks under parent; its close button runs delClose.
    /// </summary>
    public static void CreateArchiveDialog(GameObject parent, AbstractController controller, UIEventListener.VoidDelegate delClose)
    {
        RemoveDialogArchive();
        dialogArchive = Create("Prefab/View/ViewArchive", null == parent ? controller.gameObject : parent);
        dialogArchive.GetComponent<DialogArchiveView>().Init(delClose);
    }

    public static void RemoveDialogArchive()
    {
        if (null != dialogArchive)
        {
            Object.Destroy(dialogArchive);
        }
        dialogArchive = null;
    }

    private static GameObject Create(string path, GameObject parent)
    {
        GameObject go = (GameObject)Object.Instantiate(Resources.Load(path));
        go.transform.parent = parent.transform;
        go.transform.localPosition = Vector3.zero;
        go.transform.localScale = Vector3.one;
        return go;
    }
}
