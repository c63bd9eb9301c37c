/*
 * Start wires the close button to delBack, sets the title text and builds labelHint by appending
 * each help question and its answer, each followed by a newline.
 */
using UnityEngine;

public class HelpView : AbstractView
{
    public GameObject itemGrid;

    public UILabel labelTitle;
    public UILabel labelHint;

    public ImageButtonWidget btnClose;

    public UIEventListener.VoidDelegate delBack;

    void Awake()
    {
    }

    void Start()
    {
        // delBack must already be assigned before Start runs, because its current value is what
        // gets passed here.
        btnClose.SetDelegate(delBack);
        labelTitle.text = i18n.GetString(349);
        labelHint.text = string.Empty;

        for (int i = 0; i < HelpInfoData.datas.Length; i++)
        {
            labelHint.text += (i18n.GetString(HelpInfoData.datas[i].TxtQuestionId) + "\n" + i18n.GetString(HelpInfoData.datas[i].TxtAnswerId) + "\n");
        }

        
        

    }
}
