/// <summary>
/// The count badge in a button's corner (MarkButtonWidget).
/// </summary>
public class ItemMarkCornerWidget : AbstractWidget
{
    public UILabel labelValue;

    public void SetValue(int value)
    {
        labelValue.text = value.ToString();
    }
}
