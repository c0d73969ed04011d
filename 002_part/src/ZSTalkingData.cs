using UnityEngine;
using System.Runtime.InteropServices;
/// <summary>
/// The managed calls below have empty bodies and do not forward to the imported native functions.
/// </summary>
public class ZSTalkingData {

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

    }

    public static void onRegister(string accountId)
    {
                
    }

    public static void onLogin(string accountId)
    {
        
    }

    public static void onRoleCreate(string roleName)
    {
                
    }

    public static void onPay(string accountId, string orderId, int amount, string currencyType)
    {
                
    }

    public static void onPlaceOrder(string accountId, string orderId, int proId, int amount, int vcAmount, string currencyType)
    {
        
    }
    public static void setLevel(int level)
    {

        
    }
    #endregion
}
