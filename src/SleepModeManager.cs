/*
 * Keeps the screen awake during play and restores the system sleep setting ten seconds after a
 * game ends; one instance is kept across scene loads.
 */
using UnityEngine;

public class SleepModeManager : MonoBehaviour
{
	public 	static SleepModeManager instance		= null;	
	private bool 			enableNeverSleepMode	= false;
	
	private void Awake()
	{
		instance = this;
		DontDestroyOnLoad(gameObject);
	}
	
	
	public void ScreenNeverSleep()
	{
		// Cancels a pending restore so a game started within the ten-second delay keeps the screen
		// awake.
		CancelInvoke("RestoreSleepMode");
		if (!enableNeverSleepMode)
		{
			Screen.sleepTimeout = SleepTimeout.NeverSleep;
			enableNeverSleepMode = true;
		}
	}
	
	public void RestoreSleepMode()
	{
		if (enableNeverSleepMode)
		{	
			enableNeverSleepMode = false;			
			Screen.sleepTimeout = SleepTimeout.SystemSetting;			
			CancelInvoke("RestoreSleepMode");
		}		
	}
	
	public void OnGameDestroyed()
	{
		Invoke("RestoreSleepMode", 10f);
	}
}
