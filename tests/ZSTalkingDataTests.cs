/*
 * Checks that ZSTalkingData calls reach its native functions only when the platform is iPhone. The
 * test reads the last event received through the imported _ZTDLastEvent.
 */
using System.Runtime.InteropServices;
using UnityEngine;
using Xunit;

public class ZSTalkingDataTests
{
    // The stand-in of TalkingData's native side keeps the last event it received.
    [DllImport("__Internal")]
    static extern string _ZTDLastEvent();

    [Fact]
    public void OnIPhoneAnOrderReachesItsNativeFunctionWithAllItsArguments()
    {
        Application.platform = RuntimePlatform.IPhonePlayer;
        try
        {
            // Numeric arguments arrive as text in the JSON payload, for example 100 as proId and
            // 499 as amount.
            ZSTalkingData.onPlaceOrder("acc-42", "o-1", 100, 499, 50, "USD");
        }
        finally
        {
            Application.platform = RuntimePlatform.Android;
        }

        Assert.Equal("""onPlaceOrder {"accountId":"acc-42","orderId":"o-1","proId":"100","amount":"499","vcAmount":"50","currencyType":"USD"}""",
            _ZTDLastEvent());
    }

    [Fact]
    public void OffIPhoneNoCallReachesTheNativeSide()
    {
        // The platform here is the Android default, since every test that changes it restores it.
        // An unchanged last event shows that none of these calls reached the native side, whatever
        // an earlier test left there.
        string before = _ZTDLastEvent();

        ZSTalkingData.init("app-7", "GooglePlay");
        ZSTalkingData.onRegister("acc-42");
        ZSTalkingData.onLogin("acc-42");
        ZSTalkingData.onRoleCreate("Aria");
        ZSTalkingData.onPlaceOrder("acc-42", "o-1", 100, 499, 50, "USD");
        ZSTalkingData.onPay("acc-42", "o-1", 499, "USD");
        ZSTalkingData.setLevel(12);

        Assert.Equal(before, _ZTDLastEvent());
    }
}
