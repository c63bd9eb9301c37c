/*
 * Flashes the nitro overlay by switching its texture alpha between full and 0.6 every two frames,
 * but only while the game runs at half speed or faster; other code sets the tint.
 */
using UnityEngine;

public class ScreenNitro : AbstractWidget
{
    private const float ALPHA1 = 1f;
    private const float ALPHA2 = 0.6f;
    public UITexture texScreen;

    int mCounter;
    float currentTime;
    private void OnEnable()
    {
        // Resetting the counter makes every enable start the flash at the same point.
        mCounter = 0;
        currentTime = 2.0f;
    }
    public void setTextureColor(Color color)
    {
        texScreen.color = color;
    }
    void Update()
    {
        if (Time.timeScale >= 0.5f)
        {
            mCounter++;
            if (mCounter == 2)
            {
                texScreen.alpha = ALPHA1;
            }
            else if (mCounter == 4)
            {
                texScreen.alpha = ALPHA2;
                mCounter = 0;
            }
        }
    }
}
