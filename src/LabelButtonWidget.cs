using UnityEngine;

/// <summary>
/// A button with a foreground image and a label, labelInfo.
/// </summary>
public class LabelButtonWidget : ImageButtonWidget
{
    public UILabel labelInfo;

    public void SetLabel(string txt)
    {
        labelInfo.text = txt;
    }

    public void SetLabel(int labelId)
    {
        SetLabel(i18n.GetString(labelId));
    }
}
