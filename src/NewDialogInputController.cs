using UnityEngine;

/// <summary>
/// The dialog that shows the details a prize is sent to (the player's name, real name and phone)
/// for the player to confirm, opened by ComponentConstant.CreateInputDialog. Confirm or cancel
/// closes it and tells its opener which, with the dialog's type.
/// </summary>
public class NewDialogInputController : AbstractController
{
    public UIPanel panel;

    public UILabel labelTitle;

    public UILabel labelText;

    public UILabel labelName;

    public UILabel labelRealName;

    public UILabel labelPhone;

    public LabelButtonWidget btnConfirm;

    public LabelButtonWidget btnCancel;

    private int mType;

    private UIEventListener.IntDelegate mDelResult;

    private UIEventListener.VoidDelegate mDelClose;

    /// <summary>
    /// Each show flag shows its row; showCancel shows the cancel button. delClose, if given, runs
    /// after delResult.
    /// </summary>
    public void Init(string title, string text, string name, string realName, string phone, bool showName, bool showRealName, bool showPhone, bool showCancel, int type, UIEventListener.IntDelegate delResult, UIEventListener.VoidDelegate delClose)
    {
        mType = type;
        mDelResult = delResult;
        mDelClose = delClose;
        labelTitle.text = title;
        labelText.text = text;
        labelName.text = name;
        labelRealName.text = realName;
        labelPhone.text = phone;
        labelName.gameObject.SetActive(showName);
        labelRealName.gameObject.SetActive(showRealName);
        labelPhone.gameObject.SetActive(showPhone);
        btnCancel.gameObject.SetActive(showCancel);
        btnConfirm.SetLabel(3);
        btnConfirm.SetDelegate(Confirm);
        btnCancel.SetDelegate(Cancel);
    }

    /// <summary>
    /// Puts the dialog at the given panel depth, above the screen it opens on.
    /// </summary>
    public void SetDepth(int depth)
    {
        panel.depth = depth;
    }

    private void Confirm(GameObject button)
    {
        Close(button, true);
    }

    private void Cancel(GameObject button)
    {
        Close(button, false);
    }

    private void Close(GameObject button, bool confirm)
    {
        Remove();
        if (mDelResult != null)
        {
            mDelResult(button, mType, confirm);
        }
        if (mDelClose != null)
        {
            mDelClose(button);
        }
    }
}
