using UnityEngine;

/// <summary>
/// The achievement-rank dialog: the ranks above the first, four a row, the player's own
/// highlighted (ItemArchivementWidget), and a close button.
/// </summary>
public class DialogArchiveView : AbstractView
{
    public const int ITEM_COUNT = 8;

    public GameObject panelItems;
    public ImageButtonWidget btnClose;

    public void Init(UIEventListener.VoidDelegate delClose)
    {
        for (int i = 0; i < ITEM_COUNT; i++)
        {
            ItemArchivementWidget.Create(panelItems, i);
        }
        btnClose.SetDelegate(delClose);
    }
}
