using UnityEngine;

/// <summary>
/// Counts the frame rate where it is placed: one sample a second of real time, the lowest and the
/// average of the samples so far. QualityManager reads them to choose the quality.
/// </summary>
public class FPSCounter2 : MonoBehaviour
{
    public static int totalSamples;
    public static float minimumFPS;
    public static float averageFPS;

    private const float SAMPLE_INTERVAL = 1f;

    private int mFrames;
    private float mSampleStart;

    void Start()
    {
        mSampleStart = Time.realtimeSinceStartup;
    }

    void Update()
    {
        mFrames++;
        float elapsed = Time.realtimeSinceStartup - mSampleStart;
        if (elapsed >= SAMPLE_INTERVAL)
        {
            float fps = mFrames / elapsed;
            minimumFPS = totalSamples == 0 ? fps : Mathf.Min(minimumFPS, fps);
            averageFPS = (averageFPS * totalSamples + fps) / (totalSamples + 1);
            totalSamples++;
            mFrames = 0;
            mSampleStart = Time.realtimeSinceStartup;
        }
    }
}
