/*
 * Button with an icon, two labels and a corner mark. Awake adapts the view, and the empty Start
 * override keeps the base Start from running. The int overloads look up localized text.
 */
using UnityEngine;

public class MarkButtonWidget : ImageButtonWidget {
	public UISprite icon;
	public UILabel label;
	public UILabel labelSub;
	public ItemMarkCornerWidget markLabel;

	private void Awake() {
		AdaptView ();
	}
	
	public override void Start () {
	}
	
	public void SetIcon(string iconName) {
		this.icon.spriteName = iconName;
	}
	
	public void SetLabel(string txt) {
		this.label.text = txt;
	}

	public void SetLabel(int labelId) {
		SetLabel (i18n.GetString (labelId));
	}

	public void SetLabelSub(string txt) {
		this.labelSub.text = txt;
	}

	public void SetLabelSub(int labelId) {
		SetLabelSub (i18n.GetString (labelId));
	}

	/// <summary>
	/// A positive value shows the mark with that number; zero or a negative value hides it.
	/// </summary>
	public void SetMarkValue (int val) {
		if (val > 0) {
			markLabel.Show ();
			markLabel.SetValue (val);
		} else {
			markLabel.Hide ();
		}
	}
}
