/*
 * Receives purchase results as strings from native code on an object that survives scene loads,
 * and routes each one to the success or failure callback registered with SetCallback.
 */
using UnityEngine;

public class AdPayCallback : MonoBehaviour
{
    public static string _sku = "";
    /// <summary>
    /// Written by Adunion4Unity.Pay with the id of the charge just requested.
    /// </summary>
    public static int _id;

    private System.Action<string> successCallback;
    private System.Action failCallback;

    private static AdPayCallback mInstance;
    public GameObject loading;
    public static AdPayCallback Instance
    {
        get
        {
            return mInstance;
        }
    }

    void Awake()
    {
        Debug.Log("+++AdPayCallback Awake: ");
        mInstance = this;
        DontDestroyOnLoad(gameObject);
    }

    public void handleResult(string result)
    {
        Debug.Log("+++AdPayCallback handleResult: " + result);
        if (!string.IsNullOrEmpty(result))
        {
            if (loading != null)
            {
                Destroy(loading);
                loading = null;
            }
            // The result is split on underscores. A first part of "1" is success, and the second
            // part goes to the success callback; any other first part is a failure. Callbacks are
            // not cleared after use, so later results reuse them until SetCallback replaces them.
            string[] strs = result.Split('_');
            if (strs[0].Equals("1"))
            {
                if (this.successCallback != null)
                    this.successCallback(strs[1]);

            }
            else
            {
                if (this.failCallback != null)
                    this.failCallback();
            }
        }
    }

    public void SetCallback(System.Action<string> sucessAction, System.Action failAction)
    {
        this.successCallback = sucessAction;
        this.failCallback = failAction;
    }
}
