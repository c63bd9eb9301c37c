/*
 * Receives video-ad results from native code on an object that survives scene loads. On iPhone it
 * first restores sound, background music and the audio listener. Then, on a result of 1, it fires
 * the callback set by SetCallback once and clears it.
 */
using UnityEngine;

public class AdVedioCallBack : MonoBehaviour
{
    /// <summary>
    /// When this is 1, a completed play also increments PlayerInfoData.AllVideoTimes. Any non-empty
    /// result resets it to 0.
    /// </summary>
    public static int isvideo = 0;
    private System.Action<bool, PushType, AdPlayResultCode, int> callback;
    private static AdVedioCallBack mInstance;
    public static AdVedioCallBack Instance
    {
        get
        {
            return mInstance;
        }
    }

    void Awake()
    {
        Debug.Log("+++AdVedioCallBack Awake: ");
        mInstance = this;
        DontDestroyOnLoad(gameObject);
    }

    public void handleResult(string result)
    {
        Debug.Log("+++AdVedioCallBack handleResult: " + result);
        if (!string.IsNullOrEmpty(result))
        {
            if (Application.platform == RuntimePlatform.IPhonePlayer)
            {
                // The SoundBackground_ pref is cleared first, so this restore runs only once per
                // setting of the flag.
                if (PlayerPrefs.GetInt("SoundBackground_", 0) == 1)
                {
                    PlayerPrefs.SetInt("SoundBackground_", 0);
                    if (GameSettings.SoundSwitch == 1)
                    {
                        NGUITools.soundVolume = 1;
                    }
                    if (GameSettings.MusicSwitch == 1 && GameObject.FindGameObjectWithTag("SoundBackground") != null)
                    {
                        GameObject.FindGameObjectWithTag("SoundBackground").GetComponent<AudioSource>().Play();
                    }
                }
                if(FindObjectOfType<SoundController>() != null)
				{
					FindObjectOfType<SoundController>().ResumeBackgroundMusic();
				}
                if (AdTool.audioL != null)
                {
                    AdTool.audioL.enabled = true;
                    AdTool.audioL = null;
                }
            }

            // A result that is not an integer makes int.Parse throw, so neither the callback nor
            // the isvideo reset below runs.
            if (int.Parse(result) == 1)
            {

                Debug.Log("+++AdVedioCallBack");
                if (this.callback != null)
                {
                    this.callback(true, PushType.Money, AdPlayResultCode.ADPLAYRESULTCODE_ADFINISHPLAY, 0);
                    if (isvideo == 1)
					{
						PlayerInfoData.AllVideoTimes++;
					}
                    // Clearing makes the callback one-shot: a second success result does nothing
                    // until SetCallback is called again.
                    this.callback = null;
                }
            }
            isvideo = 0;
        }
    }

    public void SetCallback(System.Action<bool, PushType, AdPlayResultCode, int> action)
    {
        this.callback = action;
    }
}
