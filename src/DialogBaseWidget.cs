/*
 * Dialog widget base that calls AdaptView on Awake and sets its title label text.
 */
using UnityEngine;

public class DialogBaseWidget : AbstractWidget
{
    public UISprite background;
    public UILabel labelTitle;

    void Awake()
    {
        AdaptView();
    }

    public override void Start()
    {
    }

    public void SetTitle(string title)
    {
        labelTitle.text = title;
    }
}
