/*
 * Tutorial view that sets its nitro label once, then shows the nitro control and a screen collider
 * while enabled and hides the collider on disable.
 */
using System.Text;
using UnityEngine;

public class ViewUseNitro : AbstractTutorialView
{
    public UILabel labelNitro;
    void Awake()
    {
        labelNitro.text = i18n.GetString(631);
    }
    void OnEnable()
    {
        tc.ShowControl_Nitro(true);
        tc.EnableScreenCollider(true, 0.5f);
    }
    void OnDisable()
    {
        tc.EnableScreenCollider(false, 0.5f);
        RaceConst.GuideFinished_LEVEL_12 = true;
    }
}
