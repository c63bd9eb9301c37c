/*
 * A lazily created singleton that bridges Unity to Android Java classes through static calls for
 * ads, payments and analytics. The first read of Instance runs Init. Init looks up the Java
 * classes and the current activity, initialises the ad and pay classes, and creates two
 * GameObjects whose names it registers with the Java side, one holding AdVedioCallBack and one
 * holding AdPayCallback. Every other method forwards to one of these classes, passing the activity
 * where the Java method takes it.
 */
using UnityEngine;

public class Adunion4Unity
{

    #region 参数

    private readonly string AdndroidAdPackageName = "com.sdkcalltorraria.UnityCallTorraRia";
    private readonly string UnityPlayerName = "com.unity3d.player.UnityPlayer";
    private readonly string AndroidPayClassName = "paycom.paytorraria.PayCallTorraRia";
    /// <summary>
    /// Same class name as AdndroidAdPackageName, so mAndroidLogClass and mAndroidAdClass wrap the
    /// same Java class.
    /// </summary>
    private readonly string AndroidLogClassName = "com.sdkcalltorraria.UnityCallTorraRia";

    #endregion

    #region Property 属性

    static Adunion4Unity mInstance;

    public static Adunion4Unity Instance
    {
        get
        {
            // Init runs once, right after construction, so every Java handle is set up before
            // Instance first returns.
            if (mInstance == null)
            {
                mInstance = new Adunion4Unity();
                mInstance.Init();
            }
            return mInstance;
        }
    }

    #endregion

    private AndroidJavaClass mAndroidAdClass;
    private AndroidJavaClass mAndroidLogClass;
    private AndroidJavaClass mAndroidPayClass;

    AndroidJavaObject mAdnroidGameObj = null;
    AndroidJavaObject mActivity = null;

    private void Init()
    {
        if (mAndroidAdClass == null)
        {
            mAndroidAdClass = new AndroidJavaClass(AdndroidAdPackageName);
        }

        if (mAndroidPayClass == null)
        {
            mAndroidPayClass = new AndroidJavaClass(AndroidPayClassName);
        }
        if (mAndroidLogClass == null)
        {
            mAndroidLogClass = new AndroidJavaClass(AndroidLogClassName);
        }

        if (mActivity == null)
        {
            // The activity comes from UnityPlayer.currentActivity; the using block disposes only
            // the temporary class handle, not the activity it returned.
            using (AndroidJavaClass jc = new AndroidJavaClass(UnityPlayerName))
            {
                mActivity = jc.GetStatic<AndroidJavaObject>("currentActivity");
            }
        }

        if (mAndroidAdClass != null && mActivity != null)
        {
            mAndroidAdClass.CallStatic("init", mActivity);
        }
        if (mAndroidPayClass != null && mActivity != null) //ADC直连需初始化 否则反射获取为空
        {
            mAndroidPayClass.CallStatic("onCreate", mActivity);
        }

        // The name registered through SetHandleName must match the object that holds
        // AdVedioCallBack, so renaming this object breaks the link.
        GameObject gameobjcet = new GameObject();
        gameobjcet.name = "AdVedioCallBack";
        SetHandleName(gameobjcet.name);
        gameobjcet.AddComponent<AdVedioCallBack>();

        // Pay results are registered under PayCallback on the pay class, and unlike the ad
        // registration, no activity is passed.
        GameObject gameobjcet_pay = new GameObject();
        gameobjcet_pay.name = "PayCallback";
        if (mAndroidPayClass != null)
        {
            mAndroidPayClass.CallStatic("setHandleName", gameobjcet_pay.name);
        }
        gameobjcet_pay.AddComponent<AdPayCallback>();
    }

    public void AdandPayInit()
    {
    }

    /// <summary>
    /// Uses mAndroidAdClass without a null check, so it relies on Init having created it.
    /// </summary>
    private void SetHandleName(string name)
    {
        mAndroidAdClass.CallStatic("setHandleName", mActivity, name);
    }

    public void ShowBanner(string position)
    {
        Debug.Log("+++ ShowBanner: " + position);
        // Banner, full-screen and video requests pass the position or type string through
        // unchanged.
        mAndroidAdClass.CallStatic("showBanner", mActivity, position);
    }

    public void CloseBanner()
    {
        Debug.Log("+++ CloseBanner");
        mAndroidAdClass.CallStatic("closeBannerAd", mActivity);
    }

    public void ShowFullScreenAd(string type)
    {
        Debug.Log("+++ ShowFullScreenAd: " + type);
        mAndroidAdClass.CallStatic("showFullAd", mActivity, type);
    }

    public void ShowVideoAd(string type)
    {
        Debug.Log("+++ ShowVideoAd: " + type);
        mAndroidAdClass.CallStatic("showVideo", mActivity, type);
    }

    #region 插屏三板斧 --新版退出游戏

    public void MoreGame()
    {
        mAndroidAdClass.CallStatic("MoreGame", mActivity, "moregame");
    }

    public void ExitGame()
    {
        if (mAndroidAdClass != null)
        {
            Debug.Log("+++ ExitGame: ");
            mAndroidAdClass.CallStatic("showExitDialog", mActivity, "Are you sure exit game?");
        }
    }
    #endregion

    #region Util 其他
    public void Toast(string msg)
    {
        Debug.Log("+++ Show Toast:" + msg);
        // Unlike the other ad calls, toast is called without the activity.
        mAndroidAdClass.CallStatic("toast", msg);
    }
    #endregion

    #region SDK调用计费接口，客户端请求

    /// <summary>
    /// 调用SDK，客户端直接请求接口
    /// </summary>
    /// <param name="id">计费点的id</param>
    public void Pay(int id)
    {
        Debug.Log("+++ pay id: " + id);
        if (mAndroidPayClass != null)
        {
            // The id goes into AdPayCallback._id before the charge starts. When the pay class is
            // missing, nothing is recorded or charged.
            AdPayCallback._id = id;
            mAndroidPayClass.CallStatic("doCharge", id);
        }
    }

    /// <summary>
    /// 调用SDK，服务器请求
    /// </summary>
    public void Pay(int id, string position)
    {
        Debug.Log("+++ pay id: " + id);
        if (mAndroidPayClass != null)
        {
            AdPayCallback._id = id;
            // This variant passes an empty string as the second argument and the caller's position
            // as the third.
            mAndroidPayClass.CallStatic("doCharge", id, "", position);
        }
    }
    #endregion

    #region 数据分析部分
    /// <summary>
    /// 关卡开始调用
    /// </summary>
    /// <param name="levelId">关卡Id</param>
    /// <param name="gameLevel">难度系数</param>
    public void StartGameLevelLog(int levelId, int gameLevel)
    {
        Debug.Log("+++ StartGameLevelLog : " + levelId);
        if (mAndroidAdClass != null)
        {
            // Analytics calls go through mAndroidAdClass, which wraps the same Java class as
            // mAndroidLogClass.
            mAndroidAdClass.CallStatic("startGameLevels", levelId, gameLevel);
        }
    }

    /// <summary>
    /// 通关时调用
    /// </summary>
    /// <param name="levelId">关卡ID</param>
    public void EndGameLevelLog(int levelId)
    {
        Debug.Log("+++ EndGameLevelLog : " + levelId);
        if (mAndroidAdClass != null)
        {
            mAndroidAdClass.CallStatic("endGameLevels", levelId);
        }
    }

    /// <summary>
    /// 消费统计
    /// </summary>
    /// <param name="goodsName">IAP商品的名称或者ID</param>
    /// <param name="amount">消费IAP点数总额</param>
    /// <param name="position">交易发生位置（例如：商店，商城，VIP，可为空）</param>
    public void ConsumeGoodLog(string goodsName, int amount, string position)
    {
        Debug.Log(string.Format("+++ ConsumeGoodLog : {0},{1},{2}", goodsName, amount, position));
        if (mAndroidAdClass != null)
        {
            mAndroidAdClass.CallStatic("consumeGoods", goodsName, amount, position);
        }
    }

    /// <summary>
    /// 购买商品：
    /// </summary>
    /// <param name="goodsName">IAP商品的名称或者ID</param>
    /// <param name="amount">消费IAP点数总额</param>
    /// <param name="position">交易发生位置（例如：商店，商城，VIP，可为空）</param>
    public void BuyGoodLog(string goodsName, int amount, string position)
    {
        Debug.Log(string.Format("+++ BuyGoodLog : {0},{1},{2}", goodsName, amount, position));
        if (mAndroidAdClass != null)
        {
            mAndroidAdClass.CallStatic("buyGoods", goodsName, amount, position);
        }
    }

    /// <summary>
    /// 统计首页启动次数
    /// </summary>
    public void HomePageLog()
    {
        Debug.Log("+++ HomePageLog ");
        if (mAndroidAdClass != null)
        {
            mAndroidAdClass.CallStatic("homePage");
        }
    }
    #endregion
}
