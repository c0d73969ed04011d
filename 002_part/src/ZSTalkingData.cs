/*
 * Reports account, role, order, payment and level events to a native statistics library through
 * imported functions. Init, payment and order calls pack their arguments into a flat JSON object
 * of strings before the native call, while the other calls pass a single string or int straight
 * through.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Prime31;
/// <summary>
/// The managed calls below forward to the imported native functions on the iPhone player only;
/// elsewhere they do nothing.
/// </summary>
public class ZSTalkingData {

    /// <summary>
    /// __Internal binds these to symbols linked into the app binary itself, which is why every
    /// caller checks the platform before calling.
    /// </summary>
    [DllImport("__Internal")]
    extern static void _ZTDInit(string param);
    [DllImport("__Internal")]
    extern static void _ZTDOnRegister(string accountId);

    [DllImport("__Internal")]
    extern static void _ZTDOnLogin(string accountId);

    [DllImport("__Internal")]
    extern static void _ZTDOnRoleCreate(string roleName);


    [DllImport("__Internal")]
    extern static void _ZTDOnPay(string param);


    [DllImport("__Internal")]
    extern static void _ZTDOnPlaceOrder(string param);

    [DllImport("__Internal")]
    extern static void _ZTSetLevel(int level);

    #region 统计平台调用
    public static void init(string appId, string channelId)
    {
        if (Application.platform == RuntimePlatform.IPhonePlayer)
            _ZTDInit(JsonExtensions.toJson(new Dictionary<string, string> { ["appId"] = appId, ["channelId"] = channelId }));
    }

    public static void onRegister(string accountId)
    {
        if (Application.platform == RuntimePlatform.IPhonePlayer)
            _ZTDOnRegister(accountId);
    }

    public static void onLogin(string accountId)
    {
        if (Application.platform == RuntimePlatform.IPhonePlayer)
            _ZTDOnLogin(accountId);
    }

    public static void onRoleCreate(string roleName)
    {
        if (Application.platform == RuntimePlatform.IPhonePlayer)
            _ZTDOnRoleCreate(roleName);
    }

    /// <summary>
    /// For onPay("a1", "o9", 600, "USD") the native side gets accountId "a1", orderId "o9", amount
    /// "600" and currencyType "USD", all as JSON strings.
    /// </summary>
    public static void onPay(string accountId, string orderId, int amount, string currencyType)
    {
        if (Application.platform == RuntimePlatform.IPhonePlayer)
            _ZTDOnPay(JsonExtensions.toJson(new Dictionary<string, string> { ["accountId"] = accountId,
                ["orderId"] = orderId, ["amount"] = amount.ToString(), ["currencyType"] = currencyType }));
    }

    /// <summary>
    /// Same packing as onPay with proId and vcAmount added; every int is sent as text.
    /// </summary>
    public static void onPlaceOrder(string accountId, string orderId, int proId, int amount, int vcAmount, string currencyType)
    {
        if (Application.platform == RuntimePlatform.IPhonePlayer)
            _ZTDOnPlaceOrder(JsonExtensions.toJson(new Dictionary<string, string> { ["accountId"] = accountId,
                ["orderId"] = orderId, ["proId"] = proId.ToString(), ["amount"] = amount.ToString(),
                ["vcAmount"] = vcAmount.ToString(), ["currencyType"] = currencyType }));
    }
    /// <summary>
    /// The level is passed as a plain int, not wrapped in JSON.
    /// </summary>
    public static void setLevel(int level)
    {
        if (Application.platform == RuntimePlatform.IPhonePlayer)
            _ZTSetLevel(level);
    }
    #endregion
}
