/// <summary>
/// The pay way and channel, over the device bridge's pay plugins. Plugin ids are flags; 0 is
/// SMS. The third-party pay ways are 256, 512, 1024 and 32768, the ones the settings screen
/// names.
/// </summary>
public static class Payment
{
    private static readonly int[] mThirdPartyPluginIds = new int[] { 256, 512, 1024, 32768 };

    private static int mSMSPayDisabled;

    /// <summary>
    /// The plugin that takes the next order.
    /// </summary>
    public static int CurrentPayWay
    {
        get
        {
            return PlatformUtil.Instance.Pay_GetActivePluginID();
        }
    }

    /// <summary>
    /// The third-party pay plugin on this phone, or 0. The bridge lists a third-party plugin
    /// only while its app is installed.
    /// </summary>
    public static int current3rdPayID
    {
        get
        {
            int plugins = PlatformUtil.Instance.Pay_GetPluginID();
            foreach (int id in mThirdPartyPluginIds)
            {
                if ((plugins & id) != 0)
                {
                    return id;
                }
            }
            return 0;
        }
    }

    /// <summary>
    /// Non-zero while SMS pay is refused for this SIM. It stays 0 until the server's answer to
    /// the SMS support request (RequestSmsSupport) sets it; ShopInfoManager.OnSMSPayDisabledChanged
    /// then follows it.
    /// </summary>
    public static int SMSPayDisabled
    {
        get
        {
            return mSMSPayDisabled;
        }
        set
        {
            mSMSPayDisabled = value;
        }
    }

    /// <summary>
    /// The player may choose between SMS and a third-party plugin only while both work; with
    /// SMS refused the third-party plugin is the only way.
    /// </summary>
    public static bool NeedChangePayWay()
    {
        return current3rdPayID != 0 && SMSPayDisabled == 0;
    }

    public static bool Is3rdApplicationExists()
    {
        return current3rdPayID != 0;
    }

    /// <summary>
    /// False when the bridge refuses the id (no such plugin on this phone).
    /// </summary>
    public static bool SetActivePlugin(int id)
    {
        return PlatformUtil.Instance.Pay_SetActivePlugin(id);
    }

    public static string GetWMChannelID()
    {
        return PlatformUtil.Instance.Pay_GetWMChannelID();
    }

    /// <summary>
    /// Whether the shop entry is sold for money (T_RMB) in the current channel's table.
    /// </summary>
    public static bool HasRMBPayPoint(int shopId)
    {
        return ShopInfoData.datas[shopId].PharseType.Id == TypeInfoData.T_RMB;
    }
}
