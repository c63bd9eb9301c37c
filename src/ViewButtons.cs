/// <summary>
/// Sets both labels' text from i18n.GetString in Awake, then calls tc.ShowMsgBox with fixed numbers
/// on every enable.
/// </summary>
public class ViewButtons : AbstractTutorialView {
    public UILabel labelCamera;
    public UILabel labelInput;

    private void Awake () {
        labelCamera.text = i18n.GetString (630);
        labelInput.text = i18n.GetString (629);
    }

    private void OnEnable () {
        tc.ShowMsgBox (0, 592, 593, 594, 595, 583);
    }
}
