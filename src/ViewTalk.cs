/*
 * Tutorial view that only opens a message box each time it is enabled.
 */
using UnityEngine;
public class ViewTalk : AbstractTutorialView
{
    void Start()
    {
    }
    void OnEnable()
    {
        tc.ShowMsgBox(0, 578, 579, 584, 585, 583);
    }
}
