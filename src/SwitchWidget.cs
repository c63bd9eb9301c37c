using UnityEngine;

/// <summary>
/// A widget's two positions: posOut where it is placed, and posFix where it moves in. With
/// isPosFix, AbstractWidget.AdaptView places it at posOut and scales only posFix.
/// </summary>
public class SwitchWidget : MonoBehaviour
{
    public bool isPosFix;
    public Vector3 posOut;
    public Vector3 posFix;

    /// <summary>
    /// Moves the widget to a position at once.
    /// </summary>
    public Vector3 Pos
    {
        get { return transform.localPosition; }
        set { transform.localPosition = value; }
    }
}
