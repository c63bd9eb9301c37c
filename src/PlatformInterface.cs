/// <summary>
/// Contract that a platform layer implements so game code can reach native services through one set
/// of calls. Device methods return identifiers and a signature as strings, copy text, dial, open a
/// text editor bounded by maxLength, vibrate for a millisecond count and report elapsed real time
/// as a long. Push methods set user, archive and sign-in values and trigger sign-in. Pay methods
/// select plugins by int id, place orders whose three trailing string arguments default to empty,
/// and report channels, logs and missed orders. Analytics methods record events, levels, payments
/// and items, while ad methods pair Has checks with Show or Hide calls.
/// </summary>
public interface PlatformInterface
{
	string Sys_GetModel();

	string Sys_GetVersionName();

	string Sys_GetIMSI();

	string Sys_GetIMEI();

	string Sys_GetMAC();

	string Sys_GetGSM();

	void Sys_CopyText(string text);

	void Sys_CallPhone(string number);

	void Sys_ShowTextEditor(int maxLength);

	void Sys_Comment();

	void Sys_Vibrate(int ms);

	long Sys_ElapsedRealTime();

	bool Sys_CheckAppInstalled(string packageName);

	string Sys_GetSign();

	void Push_SetUserName(string name);

	void Push_SetArchiveIndex(int index);

	void Push_SetNeedPush(bool needPush);

	void Push_SetSigninType(string type);

	void Push_SetSigninCount(int count);

	void Push_Signin();

	bool Push_LaunchedFromPush();

	int Pay_GetPluginID();

	int Pay_GetActivePluginID();

	bool Pay_SetActivePlugin(int id);

	bool Pay_getSettingMoreGames();

	void Pay_ShowMoreGames();

	void Pay_Order(string arg1, string arg2 = "", string arg3 = "", string arg4 = "");

	bool Pay_getSettingSDKExit();

	bool Pay_Exit();

	string Pay_GetUMengMainChannelID();

	string Pay_GetUMengChannelID();

	void Pay_Log(string tag, string msg);

	bool Pay_PostLog();

	void Pay_RestorePurchases();

	string Pay_GetWMChannelID();

	void Pay_OnGamePause();

	string Pay_GetMissOrder();

	string Pay_GetProductInfo();

	void MM_OnEvent(string eventId, string label);

	void UMeng_OnEvent(string eventId, string label);

	void UMeng_ShowFeedBack();

	void UMeng_StartLevel(string level);

	void UMeng_FailLevel(string level);

	void UMeng_FinishLevel(string level);

	void UMeng_Pay(double money, double coin, int source);

	void UMeng_Pay(double money, string item, int number, double price, int source);

	void UMeng_Buy(string item, int number, double price);

	void UMeng_Use(string item, int number, double price);

	void UMeng_Bonus(string item, int num, double price, int trigger);

	void UMeng_FlushData();

	string UMeng_GetConfigParams(string key);

	void UMeng_SetPlayerLevel(int level);

	void QX_ShowInterstitial();

	void QX_ShowInterstitial(string page);

	void QX_ShowBanner();

	bool QX_HasBanner();

	void QX_HideBanner();

	bool QX_HasVideo();

	void QX_ShowVideo();

	bool QX_HasMore();

	void QX_ShowMore();

	bool QX_HasNative();

	void QX_ShowNative();

	void QX_HideNative();

	void QX_ShowInterstitialGift();

	bool QX_HasInterstitialGift();
}
