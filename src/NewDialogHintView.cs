using UnityEngine;

/// <summary>
/// The hint dialog's view: a title, a message, and the confirm and cancel buttons.
/// </summary>
public class NewDialogHintView : AbstractView
{
    public UILabel labelTitle;
    public UILabel labelText;
    public LabelButtonWidget btnConfirm;
    public LabelButtonWidget btnCancel;

    public void Init(string title, string text, UIEventListener.VoidDelegate delConfirm, UIEventListener.VoidDelegate delCancel)
    {
        labelTitle.text = title;
        labelText.text = text;
        btnConfirm.SetLabel(3);
        btnCancel.SetLabel(4);
        btnConfirm.SetDelegate(delConfirm);
        btnCancel.SetDelegate(delCancel);
    }
}
