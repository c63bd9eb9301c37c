/*
 * Routes a purchase by platform. On iPhone it shows a loading overlay and hands both callbacks to
 * AdPayCallback. In the Windows editor, and on Android with ControllerTool's debug flag set, it
 * reports success at once with the pay name. Otherwise on Android it registers the callbacks
 * without an overlay, and on other platforms it does nothing.
 */
using System;
using UnityEngine;

public sealed class PaymentTool
{
    public static void PurchaseProduct(string payname, int position, int level, System.Action<string> sucessCallback, Action failCallback = null)
    {
        Debug.Log("+++Pay:" + payname);

        if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            AdPayCallback.Instance.loading = Loading.CreateLoading(null);
            AdPayCallback.Instance.SetCallback(sucessCallback,failCallback);
        }
        else if (Application.platform == RuntimePlatform.WindowsEditor)
        {
            if (sucessCallback != null)
            {
                sucessCallback(payname);
            }
        }
        else if (Application.platform == RuntimePlatform.Android)
        {
            if (ControllerTool.Instance.isAndroidDebug)
            {
                sucessCallback(payname);
            }
            else
            {
                AdPayCallback.Instance.SetCallback(sucessCallback, failCallback);
            }
        }

    }
}
