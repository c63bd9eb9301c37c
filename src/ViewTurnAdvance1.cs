/*
 * Tutorial view that opens a message box whenever it becomes enabled.
 */
using UnityEngine;



public class ViewTurnAdvance1 : AbstractTutorialView
{
    void OnEnable()
    {
        tc.ShowMsgBox(1, 608, 609, 611, 612, 610);
    }
}
