using UnityEngine;

/// <summary>
/// A widget's two scales: scaleOut as placed, and scaleIn when shown. With scaleAble,
/// AbstractWidget.AdaptView applies scaleOut and scales only scaleIn.
/// </summary>
public class SwitchScaleWidget : MonoBehaviour
{
    public bool scaleAble;
    public Vector3 scaleOut = Vector3.one;
    public Vector3 scaleIn = Vector3.one;
    public float duration = 0.2f;

    /// <summary>
    /// Shrinks the widget to scaleOut over duration seconds.
    /// </summary>
    public void Out()
    {
        TweenScale tween = GetComponent<TweenScale>();
        if (null == tween)
        {
            tween = gameObject.AddComponent<TweenScale>();
        }
        tween.from = transform.localScale;
        tween.to = scaleOut;
        tween.duration = duration;
        tween.Reset();
        tween.PlayForward();
    }
}
