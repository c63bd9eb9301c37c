using UnityEngine;

/// <summary>
/// The big count-down of a race's last seconds: shown with the seconds left, it counts them down
/// on the race's clock with the count-down sound and hides at zero.
/// </summary>
public class CountDownWidget : MonoBehaviour
{
    public UILabel label;

    private float mLeftTime;

    /// <summary>
    /// The widget's object, as the race modes ask for it.
    /// </summary>
    public GameObject cacheGameObject
    {
        get { return gameObject; }
    }

    /// <summary>
    /// Shows the count-down from the given seconds.
    /// </summary>
    public void TenCountDown(int seconds)
    {
        mLeftTime = seconds;
        label.text = seconds.ToString();
        gameObject.SetActive(true);
        SoundController sound = FindObjectOfType<SoundController>();
        if (sound != null)
        {
            sound.Play10SCountDown();
        }
    }

    void Update()
    {
        mLeftTime -= Time.deltaTime;
        if (mLeftTime <= 0f)
        {
            SoundController sound = FindObjectOfType<SoundController>();
            if (sound != null)
            {
                sound.Stop10SCountDown();
            }
            gameObject.SetActive(false);
            return;
        }
        label.text = Mathf.CeilToInt(mLeftTime).ToString();
    }
}
