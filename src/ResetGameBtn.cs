/*
 * Calls the race UI's ResetGamebtn each time this object is enabled.
 */
using UnityEngine;

public class ResetGameBtn : MonoBehaviour {

    public RaceUI_NGUI ngui;
    private void OnEnable()
    {
        ngui.ResetGamebtn();
    }
}
