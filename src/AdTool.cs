/*
 * Static helpers that gate ad display on the saved no_ads flag. ShowAdAndVideoDelay is a
 * coroutine: after waiting, it acts only when the tutorial is over. It treats iPhone and the
 * Windows editor as an immediate success, and Android as success only when
 * ControllerTool.Instance.isAndroidDebug is set. ShowAdAndVideo hands the position to GMGSDK
 * unless ads are disabled.
 */
using System.Collections;
using UnityEngine;

public sealed class AdTool
{
    /// <summary>
    /// AdVedioCallBack re-enables this listener after an iPhone video result, then sets it back to
    /// null.
    /// </summary>
    public static AudioListener audioL;

    public static IEnumerator ShowAdAndVideoDelay(AdShowType position, float delayTime, System.Action sucessCallback = null, System.Action failCallback = null)
    {

        yield return new WaitForSeconds(delayTime);
        // The flag is read after the wait, so a change made during the delay still counts. When
        // ads are off or the tutorial is running, no callback fires at all.
        if (PlayerPrefs.GetInt("no_ads", 0) == 0)
        {
            if (AdController.instance.tutorialMode == TutorialMode.over)
            {
                Debug.Log("+++ ShowAdAndVideoDelay : " + position + " " + delayTime);
                if (Application.platform == RuntimePlatform.IPhonePlayer)
                {
                    if (sucessCallback != null)
                        sucessCallback();
                }
                else if (Application.platform == RuntimePlatform.WindowsEditor)
                {
                    if (sucessCallback != null)
                        sucessCallback();
                }
                else if (Application.platform == RuntimePlatform.Android)
                {
                    if (ControllerTool.Instance.isAndroidDebug && sucessCallback != null)
                        sucessCallback();
                }
            }
        }
      
    }


    /// <summary>
    /// These values are cast to int and passed to GMGSDK, so each one must keep its number.
    /// </summary>
    public enum AdShowType
    {
        VideoAd01 = -6,
        VideoAd02 = -1,
        VideoAd03 = -8,
        VideoAd04 = -14,
        VideoAd05 = -7,
        VideoAd06 = -15,
        VideoAd07 = -2,
        VideoAd08 = -4,
        VideoAd09 = -16,
        VideoAd10 = -12,
        VideoAd11 = -11,
        VideoAd12 = -10,
        VideoAd13 = -9,
        VideoAd14 = -5,
        VideoAd15 = -13,
        VideoAd16 = -3,
        VideoAd17 = 36,
        VideoAd18 = 37,
        VideoAd19 = 38,
        VideoAd20 = 39,
        VideoAd21 = 40,

        TableScreenAd01 = 10,
        TableScreenAd02 = 11,
        TableScreenAd03 = 12,
        TableScreenAd04 = 13,
        TableScreenAd05 = 14,
        TableScreenAd06 = 15,
    }

    public static void ShowAdAndVideo(AdShowType position, int level, System.Action<bool, PushType, AdPlayResultCode, int> Callback = null)
    {
        // Only a stored value of exactly 1 takes this early path. It invokes the callback at once
        // with fixed values and never reaches GMGSDK; the coroutine above instead treats any
        // nonzero value as ads off.
        if (PlayerPrefs.GetInt("no_ads", 0) == 1)
        {
            if (Callback != null)
                Callback(true, (PushType)0, (AdPlayResultCode)7, 999);
            return;
        }
        GMGSDK.ShowAdAndVideo((int)position, Callback);
    }
}
