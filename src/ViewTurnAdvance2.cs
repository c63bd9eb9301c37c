/*
 * Tutorial view that opens a message box when enabled and marks its guide as finished when
 * disabled.
 */
using UnityEngine;



public class ViewTurnAdvance2 : AbstractTutorialView
{
    void OnEnable()
    {
        tc.ShowMsgBox(1, 614, 615, 616, 617, 610);
    }
    void OnDisable()
    {
        RaceConst.GuideFinished_LEVEL_23 = true;
    }
}
