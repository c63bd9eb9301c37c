/*
 * Help-screen view whose Start binds each button to a public delegate field and fills button
 * labels and the title from i18n strings.
 */
using UnityEngine;

public class NewHelpView : AbstractView
{
	public UIEventListener.VoidDelegate delBack;
	public UIEventListener.VoidDelegate delCopyQQ;
	public UIEventListener.VoidDelegate delCopyQQGroup;
	public UIEventListener.VoidDelegate delCallPhone;
	public UIEventListener.VoidDelegate delFeedback;

	public ImageButtonWidget btnBack;
	public LabelButtonWidget btnCallPhone;
	public LabelButtonWidget btnCopyQQ;
	public LabelButtonWidget btnCopyQQGroup;
	public LabelButtonWidget btnFeedback;
	public LabelButtonWidget btnConfirm;
	public UILabel labelTitle;
	public SwitchScaleWidget panel;
	public UITexture mask;
 
	/// <summary>
	/// Each delegate's current value is passed here, so the fields must be set before Start runs;
	/// assigning them afterwards does not rebind the buttons.
	/// </summary>
	void Start ()
	{
		this.btnBack.SetDelegate (this.delBack);
		// The confirm button shares delBack, so both buttons run the same handler.
		this.btnConfirm.SetDelegate (this.delBack);
		this.btnCallPhone.SetDelegate (this.delCallPhone);
		this.btnCopyQQ.SetDelegate (this.delCopyQQ);
		this.btnCopyQQGroup.SetDelegate (this.delCopyQQGroup);
		this.btnFeedback.SetDelegate (this.delFeedback);
		this.btnCallPhone.SetLabel (i18n.GetString(247));
		this.btnCopyQQ.SetLabel (i18n.GetString(248));
		this.btnCopyQQGroup.SetLabel (i18n.GetString(250));
		this.btnFeedback.SetLabel (i18n.GetString(287));
		this.btnConfirm.SetLabel(i18n.GetString(3));
		this.labelTitle.text = i18n.GetString(67);
	}
}
