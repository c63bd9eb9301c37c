// Stand-in for the pay SDK's Java class paycom.paytorraria.PayCallTorraRia: no money changes
// hands, so every charge is answered unpaid with UnitySendMessage(handleName, "handleResult",
// "0_<id>"). Only a test's own call may set AnswerPaid, and then it answers "1_<id>".
using UnityEngine;

public sealed class PayCallTorraRia : AndroidJavaStandIn
{
    public const string ClassName = "paycom.paytorraria.PayCallTorraRia";
    internal static readonly PayCallTorraRia Instance = new PayCallTorraRia();

    /// <summary>For tests only: answer the next charges paid. Phone.Install sets it back.</summary>
    public static bool AnswerPaid;

    private string mHandleName;

    public override object CallStatic(string methodName, object[] args)
    {
        Phone.Record(methodName, args);
        switch (methodName)
        {
            case "onCreate":
                break;
            case "setHandleName":
                mHandleName = (string)args[0];
                break;
            case "doCharge":
                UnityPlayer.UnitySendMessage(mHandleName, "handleResult", (AnswerPaid ? "1_" : "0_") + args[0]);
                break;
            default:
                Debug.LogError("java.lang.NoSuchMethodError: " + methodName);
                break;
        }
        return null;
    }
}
