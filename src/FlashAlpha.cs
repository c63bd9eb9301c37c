/*
 * Fades the attached widget's alpha back and forth between 0 and 1 at 2 units per real-time
 * second, so it keeps pulsing while the game is paused.
 */
using UnityEngine;

public class FlashAlpha : MonoBehaviour {
	UIWidget target;
	float alphaStep;
	
	float startTime;
	
	void Awake()
	{
		target = gameObject.GetComponent<UIWidget>();
	}
	// Use this for initialization
	void  OnEnable(){
		target.alpha = 1.0f;
		alphaStep = 2f;
		startTime = Time.realtimeSinceStartup;
	}
	
	// Update is called once per frame
	void Update () {
		float endTime = Time.realtimeSinceStartup;
		
		float dt = endTime - startTime;
		float t = target.alpha + alphaStep*dt;
		
		// Overshoot is clamped and reversed: alpha 0.9 plus 2×0.1 gives 1.1, so alpha becomes 1
		// and the step turns negative.
		if (t < 0)
		{
			target.alpha = 0;
			alphaStep = -alphaStep;
		}
		else if (t > 1)
		{
			target.alpha = 1;
			alphaStep = -alphaStep;
		}
		else
		{
			target.alpha = t;
		}
		
		startTime = endTime;
	}
}
