/*
 * Reports, from frame-rate samples copied out of FPSCounter2, whether quality should switch down
 * to Unity's lowest level, index 0.
 */
using UnityEngine;

public class QualityManager
{
	public static int totalSamples;
	public static float minimumFPS;
	public static float averageFPS;
	public const int ADJUST_SAMPLES = 3;
	public const float ADJUST_FPS_AVERAGE = 35f;
	public const int MAX_MARKS_FASTEST = 64;
	public const float FIXED_DELTATIME_FAST = 0.01f;
	public const float FIXED_DELTATIME_FASTEST = 0.018f;

	public static bool CheckIfNeedSwitchQuality()
	{
		// Copies the counter's figures into these static fields, keeping the last checked values.
		totalSamples = FPSCounter2.totalSamples;
		minimumFPS = FPSCounter2.minimumFPS;
		averageFPS = FPSCounter2.averageFPS;

		// For example, 3 samples averaging 30 FPS at level 2 returns true.
		if (!IsFastest() && totalSamples >= ADJUST_SAMPLES &&averageFPS < ADJUST_FPS_AVERAGE)
			return true;

		return false;
	}

	public static int GetQualityLevel()
	{ 
		return QualitySettings.GetQualityLevel();
	}

	public static bool IsFastest()
	{ 
		return QualitySettings.GetQualityLevel() == 0;
	}

	public static void Switch2Fastest()
	{
	}
}
