/*
 * Static bridge from game code to a native platform SDK object. Nearly every public method turns
 * its request into an SdkFuncID, and Dispatch sends that ID's name, with any string arguments, to
 * the Java method _ZSSDKDispatcher on the stored AndroidJavaObject and returns the string it
 * answers. init must run first, because it creates the listener GameObject and stores the Java
 * object that every Dispatch call uses. Yes/no answers go through stringToBool, and the CP-login
 * and language answers are cached in static fields after their first dispatch. getChannel and
 * UseSdk fall back to a local default channel name when no Java object is stored.
 */
using System.Collections.Generic;
using Prime31;
using UnityEngine;
using System.Runtime.InteropServices;

public class ZSInterface
{
    /// <summary>
    /// Dispatch sends the member name from ToString, not the number, so renaming a member changes
    /// the text the native side receives; the explicit values are not read by the shown code.
    /// </summary>
    public enum SdkFuncID
    {
        Login = 1,
        InitInUnity = 2,
        createRole = 3,
        Quit = 4,
        charge = 5, //充值
        submitExtendData = 6, //扩展数据
        SetChargeUrl = 7,
        reconnection = 8, //掉线重连
        SDkLoginout = 9, //注销
        sdklogin = 10, //sdk登陆
        RoleUpgrade = 11, //等级提升
        EnterGame = 12, //进入游戏
        pushDataToSer = 13, //推送数据到服务器
        changeRole = 14, //切换角色
        CloseWebView = 15,
        OnBegin = 16,
        OnCompleted = 17,
        OnFailed = 18,
        OpenWebView = 19,
        getEquipmentinfo = 20,
        getScreenInches = 21,
        ObsaLiaTaskFailureStatistics = 22,
        Md5Secret = 23,
        SetPushMessage = 24, //设置推送：JPush ，友盟 umeng
        ClosePushMessage = 25, // 关闭推送：JPush ，友盟 umeng
        OpenPushMessage = 26, // 打开推送：JPush ，友盟 umeng
        SetSpecialPushMessage = 27, // 特殊推送：JPush ，友盟 umeng
        RemovePushMessage = 28, //移除推送消息:JPush,友盟推送无此功能
        ClearNotifications = 29, //清除所有推送消息:JPush,友盟推送无此功能
        onRegister = 30, //TD账户注册
        onLogin = 31, //TD账户登录
        onPlaceOrder = 32, //TD设置下单
        onPay = 33, //TD设置支付
        onOrderPaySucc = 34, //TD下单支付成功
        onCreateRole = 35, //TD账户创建角色
        onPurchase = 36, //统计虚拟币购买信息
        onUse = 37, //统计虚拟币/道具的使用情况
        showFacebook = 38,//facebook中心假按钮
        getFacebookFriends = 39,//获取Facebook中的好友
        shareToFacebook = 40,//分享到Facebook中
        facebookFriendsInvite = 41,//邀请Facebook中好友
        popCommunityView = 42,//社区界面的打开

        isShowFaceBookBtn = 43,//是否显示Facebook的中心
        GuideFinish = 44,//新手教程完成
        AchievedLevel = 45,//达到等级
        PurchaseSuccess = 46, //购买物品成功(游戏中物品)
        ChargeSuccess = 47, //真钱兑换游戏钱币成功
        quits = 48,  // 退出游戏

        Unity_Account = 49,//账号登陆界面
        Unity_finish = 50,//账号登陆过程完成
        GetinitChannel = 51,
        GetCurrChannel = 52,
        showContactWay = 53,
        GetSdkType = 54,
        GetMetrics = 55,
        GetShowAccount = 56,
        SetShowAccount = 57,
        GetDeviceName = 58,
        GetInternalPath = 59,
        GetDeviceID = 60,
        getAppVersion = 61,
        GetMac = 62,
        GetNetState = 63,
        GetIModel = 64,
        GetIMEI = 65,
        Exit = 66,
        ExitBySDK = 67,
        getUsableSpace = 68,
        UseSdk = 69,
        setTwelveSprite = 70,
        setEighteenSprite = 71,
        setShopFresh = 72,
        setArenaAndCamp = 73,
        setFreeBox = 74,
        setFullSprite = 75,
        setFullToughening = 76,
        WXShareInterface = 77,
        MakePayments = 78,//ios 用户是否可以购买（屏蔽购买选项）
        RequestProductData = 79,
        FinishPendingTransaction = 80,
        getIosIDFA = 81,
        showFansBonus = 82,//加入粉丝频道
        getAccountServer = 83,
        getBackGroundServer = 84,
        getUpdateServer = 85,
        getUserActionServer = 86,
        zipStart = 87,
        zipEnd = 88,
        iosAfricaAppStore = 89,
        iosTaiWanOblatro = 90,
        isChannelNone = 91,
        IosObsaLiaAppStore = 92,
        isAppstore = 93, // 是否为外网用appstore付费

        isCPLogin = 94,  // 是否cp登录
        getGameVersion = 95, //获取游戏版本号
        getLanguage = 96,
        testNil = 97,   // 用于测试
        testPas = 98,   // 用于测试
    };

    /// <summary>
    /// Created once by init and given a ZSChannelListener component; later init calls reuse it.
    /// </summary>
    static GameObject m_ChannelListener;

    /// <summary>
    /// Also the value UseSdk compares against, so setChannel changes which channel counts as having
    /// no SDK.
    /// </summary>
    static string channelNul = "PCChannel"; // pc端为没接平台情况下的统一返回值

    /// <summary>
    /// Cache for isCPLogin: -1 means not yet asked, 1 means CP login, 0 means not.
    /// </summary>
    static int LoginType = -1;
    /// <summary>
    /// Cache for getLanguage; -1 means not yet asked.
    /// </summary>
    static int Lan = -1;


    /// <summary>
    /// Order matters: the Java object must be stored before the closing Dispatch, which calls into
    /// it. anob is assigned only while anjc is null, and the as cast leaves anob null when param1
    /// is not an AndroidJavaObject.
    /// </summary>
    public static void init(object param1)
    {
        if (m_ChannelListener == null)
        {
            m_ChannelListener = new GameObject("ZeroSDKListener");
            m_ChannelListener.AddComponent<ZSChannelListener>();
        }
        if (anjc == null)
        {
            anob = param1 as AndroidJavaObject;
        }
        Dispatch(SdkFuncID.InitInUnity);
    }

    //获得版本
    public static string appVersion
    {
        get
        {
            // Each read makes a fresh native call; nothing is cached.
            return Dispatch(SdkFuncID.getAppVersion);
        }
    }

    public static void login()
    {
        Dispatch(SdkFuncID.Login);
    }

    public static void logout()
    {
        Dispatch(SdkFuncID.SDkLoginout);
    }

    [DllImport("__Internal", EntryPoint = "CallOC")]
    static extern string CallOC(string id, string pas);

    #region IAP
    public static bool canMakePayments()
    {
        // True only when the native side answers exactly "true".
        return stringToBool(Dispatch(SdkFuncID.MakePayments));
    }

    public static void requestProductData(string[] productIdentifiers)
    {
        // The whole array goes to the Java side as one string-array argument after the function
        // name.
        Dispatch(SdkFuncID.RequestProductData, productIdentifiers);
    }

    /// <summary>
    /// Packs the positional arguments into one JSON object: order id, amount, product id, product
    /// name, first-charge flag. Missing trailing arguments become empty strings, so charge("A1",
    /// "600") sends pro_id, pro_name and isfirst as ""; arguments past the fifth are ignored.
    /// </summary>
    public static void charge(params string[] pas)
    {
        Dictionary<string, string> dic = new Dictionary<string, string>();
        dic["orderId"] = ParamToString(pas, 0);
        dic["ammount"] = ParamToString(pas, 1);
        dic["pro_id"] = ParamToString(pas, 2);
        dic["pro_name"] = ParamToString(pas, 3);
        dic["isfirst"] = ParamToString(pas, 4);
        string str = JsonExtensions.toJson(dic);
        dic.Clear();
        Dispatch(SdkFuncID.charge, str);

    }
    /// <summary>
    /// Returns pas[i], or an empty string when i is past the end of the array.
    /// </summary>
    private static string ParamToString(string[] pas, int i)
    {
        string s = string.Empty;
        if (i < pas.Length)
        {
            s = pas[i];
        }
        return s;
    }

    public static void finishPendingTransaction(string transactionIdentifier)
    {
        Dispatch(SdkFuncID.FinishPendingTransaction, transactionIdentifier);
    }

    #endregion

    #region 账号系统

    //提交用户数据(角色系统/支付)
    public static void submitUserData(ZSUserData data)
    {
        // Serialised through ZSUserData.toJson, so every field is sent, including unset ones as ""
        // or "0".
        Dispatch(SdkFuncID.submitExtendData, data.toJson());
    }

    // 显示反馈
    public static bool showContactWay()
    {
        return stringToBool(Dispatch(SdkFuncID.showContactWay));
    }

    // 显示Facebook中心
    public static void showFaceBookCenter()
    {
        Dispatch(SdkFuncID.showFacebook);
    }

    // 是否显示Facebook按钮
    public static bool isShowFaceBookBtn()
    {
        return stringToBool(Dispatch(SdkFuncID.isShowFaceBookBtn));
    }

    //IOS获取IDFA
    public static string getIosIDFA()
    {
        // Constant answer with no native call, whatever the platform.
        return "AndroidHasNoIdfa";
    }
    public static void showFansBonus()
    {
        Dispatch(SdkFuncID.showFansBonus);
    }

    //外网用appstore付费
    public static bool isAppstore
    {
        get
        {
            return stringToBool(Dispatch(SdkFuncID.isAppstore));
        }
    }
    // 设置渠道号
    public static void setChannel(string s)
    {
        channelNul=s;
    }
    // 获取渠道号
    public static string getChannel()
    {
        // Without a stored Java object the local default is returned instead of dispatching.
        if (anob == null) return channelNul;
        return Dispatch(SdkFuncID.GetinitChannel);
    }

    /// <summary>
    /// Sends the name of em and the string array to _ZSSDKDispatcher in one call and returns its
    /// string answer; anob must already be set by init. Calls that pass only an ID bind to the
    /// overload below instead.
    /// </summary>
    public static string Dispatch(SdkFuncID em, params string[] pas)
    {
        string str = em.ToString();
        Debug.Log("start--- Dispatch: " + str);
        string result = anob.Call<string>("_ZSSDKDispatcher", str, pas);
        Debug.Log("Dispatch rerurn : " + result);
        return result;
    }

    /// <summary>
    /// Same as above but passes only the function name, for IDs that take no arguments.
    /// </summary>
    public static string Dispatch(SdkFuncID em)
    {
        string str = em.ToString();
        Debug.Log("star Dispatch: " + str);
        string result = anob.Call<string>("_ZSSDKDispatcher", str);
        Debug.Log("Dispatch rerurn : " + result);
        return result;
    }

    /// <summary>
    /// Off the iPhone player this answers false without any native call; the two methods below
    /// follow the same rule.
    /// </summary>
    public static bool isIosAfricaAppStore()
    {
        if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            return stringToBool(Dispatch(SdkFuncID.iosAfricaAppStore));
        }
        return false;
    }

    public static bool isIosTaiWanOblatro()
    {
        if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            return stringToBool(Dispatch(SdkFuncID.iosTaiWanOblatro));
        }
        return false;
    }
    
    public static bool isIosObsaLiaAppStore()
    {
        if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            return stringToBool(Dispatch(SdkFuncID.IosObsaLiaAppStore));
        }
        return false;
    }

    //# 渠道是否为none
    public static bool isChannelNone()
    {
        return stringToBool(Dispatch(SdkFuncID.isChannelNone));
    }
    #endregion

    //是否使用SDK
    public static bool UseSdk()
    {
        // False when the current channel equals channelNul. That is always the case with no Java
        // object, since getChannel then returns channelNul itself; otherwise it depends on the
        // native GetinitChannel answer.
        if (channelNul.Equals(getChannel()))
        {
            return false;
        }

        return true;

    }

    /// <summary>
    /// Asks the native side once and caches the answer in LoginType as 1 or 0; later calls return
    /// the cached value without dispatching.
    /// </summary>
    public static bool isCPLogin()
    {
        bool rst = false;
        if (LoginType == -1)
        {
            
            rst = stringToBool(Dispatch(SdkFuncID.isCPLogin));
            if (rst)
            {
                LoginType = 1;
            }
            else
            {
                LoginType = 0;
            }
        }
        else if (LoginType == 1)
        {
            rst = true;
        }
        else
        {
            rst = false;
        }
        Debug.Log("isCPLogin= "+ LoginType + " " +rst);
        return rst;
    }

    /// <summary>
    /// Exact, case-sensitive match: "True", "1", null or "" all give false.
    /// </summary>
    private static bool stringToBool(string str)
    {

        Debug.Log("stringToBool" + str);
        if (str == "true")
            return true;
        else
            return false;
    }

    #region androidSdk

    /// <summary>
    /// anob is the Java object every Dispatch call goes through; init fills it.
    /// </summary>
    public static AndroidJavaClass anjc = null;
    public static AndroidJavaObject anob = null;
    #endregion

    //获取gameversion
    public static string getGameVersion()
    {
        // A null or empty answer falls back to "0.0.0".
        string version = Dispatch(SdkFuncID.getGameVersion);
        if (string.IsNullOrEmpty(version))
        {
            return "0.0.0";
        }

        return version;
    }

    /// <summary>
    /// The first call parses the native answer as an int and caches it, and a non-numeric answer is
    /// cached as 0. An answer of "-1" is stored as -1, which reads as not cached, so the next call
    /// dispatches again.
    /// </summary>
    public static int getLanguage()
    {
        if (Lan != -1) return Lan;
        string lan = Dispatch(SdkFuncID.getLanguage);
        int l;
        if (int.TryParse(lan, out l))
        {
            Lan = l;
        }
        else
        {
            Lan = 0;
        }
        Debug.Log("language " + Lan);
        return Lan;
    }
}
