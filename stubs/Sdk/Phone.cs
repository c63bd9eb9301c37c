// Stand-in for the phone's side of the SDKs: installs the Java classes that the game reaches
// through AndroidJavaClass, and keeps the list of what the ad, pay and analytics SDKs were told.
using System.Collections.Generic;
using UnityEngine;

public static class Phone
{
    /// <summary>Every call the SDK stand-ins received, oldest first, as "name arg1 arg2 ...".</summary>
    public static readonly List<string> Records = new List<string>();

    /// <summary>
    /// Registers the device's Java classes with the engine's bridge. Their state lives as long as
    /// the process, as the game's own bridge objects do; the records are cleared and purchases go
    /// back to being answered unpaid.
    /// </summary>
    public static void Install()
    {
        AndroidJavaObject.Register(UnityCallTorraRia.ClassName, UnityCallTorraRia.Instance);
        AndroidJavaObject.Register(PayCallTorraRia.ClassName, PayCallTorraRia.Instance);
        AndroidJavaObject.Register(PlatformBridge.ClassName, PlatformBridge.Instance);
        PayCallTorraRia.AnswerPaid = false;
        Records.Clear();
    }

    internal static void Record(string name, object[] args)
    {
        List<string> parts = new List<string> { name };
        foreach (object a in args)
        {
            if (!(a is AndroidJavaObject)) parts.Add(a == null ? "null" : a.ToString());
        }
        Records.Add(string.Join(" ", parts));
    }
}
