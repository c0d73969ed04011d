/*
 * Checks ZSInterface against an SdkActivity that records each call and answers from its reply
 * table. Tests hand init a fresh activity, drop the InitInUnity record, then compare the calls as
 * name(args) strings in order. The private statics m_ChannelListener, Lan and LoginType are
 * reached by reflection. Writing -1 to a cache makes the next query ask the native side again.
 * Tests that change shared statics, such as the platform or culture, restore them in finally.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using Prime31;
using UnityEngine;
using Xunit;

public class ZSInterfaceTests
{
    static object PrivateStatic(string name) =>
        typeof(ZSInterface).GetField(name, BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);

    static void ForgetCache(string name) =>
        typeof(ZSInterface).GetField(name, BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, -1);

    // Passes a new activity to init as a game passes its own, and forgets the InitInUnity call.
    static SdkActivity InitWithNewActivity()
    {
        var activity = new SdkActivity();
        ZSInterface.init(activity);
        activity.received.Clear();
        return activity;
    }

    /// <summary>
    /// Args are joined by commas with no spaces, for example RequestProductData(gems_100,gems_500).
    /// </summary>
    static IEnumerable<string> Calls(SdkActivity activity) =>
        activity.received.Select(c => c.function + "(" + string.Join(",", c.args) + ")");

    [Fact]
    public void InitCreatesTheListenerOnceKeepsTheActivityAndInitialises()
    {
        // The first init creates the listener and the second, given another activity, must reuse
        // it, which the Same check confirms.
        ZSInterface.init(new SdkActivity());
        var listener = (GameObject)PrivateStatic("m_ChannelListener");
        var activity = new SdkActivity();
        ZSInterface.init(activity);

        Assert.Equal("ZeroSDKListener", listener.name);
        Assert.NotNull(listener.GetComponent<ZSChannelListener>());
        Assert.Same(listener, PrivateStatic("m_ChannelListener"));
        Assert.Same(activity, ZSInterface.anob);
        Assert.Equal(new[] { "InitInUnity()" }, Calls(activity));
    }

    [Fact]
    public void FireAndForgetCallsReachTheNativeSideByNameWithTheirArguments()
    {
        SdkActivity activity = InitWithNewActivity();

        ZSInterface.login();
        ZSInterface.logout();
        ZSInterface.showFaceBookCenter();
        ZSInterface.showFansBonus();
        ZSInterface.requestProductData(new[] { "gems_100", "gems_500" });
        ZSInterface.finishPendingTransaction("txn-9");

        // Some native names differ from the C# ones: logout goes out as SDkLoginout and
        // showFaceBookCenter as showFacebook.
        Assert.Equal(new[] { "Login()", "SDkLoginout()", "showFacebook()", "showFansBonus()",
            "RequestProductData(gems_100,gems_500)", "FinishPendingTransaction(txn-9)" }, Calls(activity));
    }

    [Fact]
    public void ChargeSendsOneJsonObjectWithMissingArgumentsEmpty()
    {
        SdkActivity activity = InitWithNewActivity();

        ZSInterface.charge("o-1", "499", "gems_100", "100 Gems", "1");
        ZSInterface.charge("o-2", "99");

        // Each call sends one JSON object with its keys in a fixed order, and omitted arguments
        // become empty strings rather than missing keys.
        Assert.Equal(new[] {
            """charge({"orderId":"o-1","ammount":"499","pro_id":"gems_100","pro_name":"100 Gems","isfirst":"1"})""",
            """charge({"orderId":"o-2","ammount":"99","pro_id":"","pro_name":"","isfirst":""})""" }, Calls(activity));
    }

    [Fact]
    public void SubmitUserDataSendsEveryFieldAsText()
    {
        SdkActivity activity = InitWithNewActivity();

        CultureInfo culture = CultureInfo.CurrentCulture;
        // de-DE writes 4.99 as 4,99, so this checks that the numbers are sent with a dot whatever
        // the current culture.
        CultureInfo.CurrentCulture = new CultureInfo("de-DE");
        try
        {
            ZSInterface.submitUserData(new ZSUserData { roleId = 7, roleName = "Aria", gold = 1200, ip = "127.0.0.1",
                currencyAmount = 4.99, virtualMoney = 1.5, virtualMoneyEx = 0.25 });
        }
        finally
        {
            CultureInfo.CurrentCulture = culture;
        }

        var (function, args) = Assert.Single(activity.received);
        Assert.Equal("submitExtendData", function);
        Dictionary<string, object> sent = JsonExtensions.dictionaryFromJson(Assert.Single(args));
        // The keys must match ZSUserData's public fields in the order GetFields lists them, so a
        // new field changes what is sent.
        Assert.Equal(typeof(ZSUserData).GetFields().Select(f => f.Name), sent.Keys);
        Assert.All(sent.Values, value => Assert.IsType<string>(value));
        // Unset fields are sent too: gangName as empty text and roleLv as 0.
        Assert.Equal(new object[] { "7", "Aria", "1200", "127.0.0.1", "", "0", "4.99", "1.5", "0.25" },
            new[] { sent["roleId"], sent["roleName"], sent["gold"], sent["ip"], sent["gangName"], sent["roleLv"],
                sent["currencyAmount"], sent["virtualMoney"], sent["virtualMoneyEx"] });
    }

    [Fact]
    public void YesNoQueriesAreTrueOnlyForExactTrueAndPaymentsStartUnpaid()
    {
        SdkActivity activity = InitWithNewActivity();
        Assert.False(ZSInterface.canMakePayments());
        Assert.False(ZSInterface.isAppstore);

        activity.replies["MakePayments"] = "true";
        activity.replies["isAppstore"] = "true";
        activity.replies["showContactWay"] = "true";
        activity.replies["isShowFaceBookBtn"] = "True";
        activity.replies["isChannelNone"] = "1";

        // Only the exact text true counts: the replies True and 1 both give false.
        Assert.Equal((true, true, true, false, false), (ZSInterface.canMakePayments(), ZSInterface.isAppstore,
            ZSInterface.showContactWay(), ZSInterface.isShowFaceBookBtn(), ZSInterface.isChannelNone()));
        // Each read asks again, so MakePayments and isAppstore each appear twice, once per read.
        Assert.Equal(new[] { "MakePayments()", "isAppstore()", "MakePayments()", "isAppstore()", "showContactWay()",
            "isShowFaceBookBtn()", "isChannelNone()" }, Calls(activity));
    }

    [Fact]
    public void VersionQueriesReturnTheReplyAndGameVersionFallsBack()
    {
        SdkActivity activity = InitWithNewActivity();
        activity.replies["getAppVersion"] = "1.4.2";

        Assert.Equal("1.4.2", ZSInterface.appVersion);
        Assert.Equal("0.0.0", ZSInterface.getGameVersion());
        activity.replies["getGameVersion"] = "1.4.2.310";
        Assert.Equal("1.4.2.310", ZSInterface.getGameVersion());
    }

    [Fact]
    public void LanguageIsAskedOnceAndANonIntegerReplyGivesZero()
    {
        SdkActivity activity = InitWithNewActivity();
        // Lan is static and may hold an earlier test's value, so it is cleared first.
        ForgetCache("Lan");
        activity.replies["getLanguage"] = "3";
        Assert.Equal(3, ZSInterface.getLanguage());
        activity.replies["getLanguage"] = "5";
        Assert.Equal(3, ZSInterface.getLanguage());

        ForgetCache("Lan");
        activity.replies["getLanguage"] = "zh";
        // zh is not an integer and gives 0. That 0 is cached as well, so the later reply of 5 is
        // never asked for.
        Assert.Equal(0, ZSInterface.getLanguage());
        activity.replies["getLanguage"] = "5";
        Assert.Equal(0, ZSInterface.getLanguage());
        Assert.Equal(2, activity.received.Count);
    }

    [Fact]
    public void CPLoginIsAskedOnceWhateverTheAnswer()
    {
        SdkActivity activity = InitWithNewActivity();
        ForgetCache("LoginType");
        activity.replies["isCPLogin"] = "true";
        Assert.True(ZSInterface.isCPLogin());
        activity.replies["isCPLogin"] = "false";
        Assert.True(ZSInterface.isCPLogin());

        ForgetCache("LoginType");
        // With no reply the answer is false, and false is cached just as true was.
        Assert.False(ZSInterface.isCPLogin());
        activity.replies["isCPLogin"] = "true";
        Assert.False(ZSInterface.isCPLogin());
        Assert.Equal(2, activity.received.Count);
    }

    [Fact]
    public void UseSdkIsFalseOnlyWhenTheNativeChannelEqualsTheOneSet()
    {
        // With no activity set, getChannel answers PCChannel and UseSdk is false.
        ZSInterface.anob = null;
        Assert.Equal("PCChannel", ZSInterface.getChannel());
        Assert.False(ZSInterface.UseSdk());

        SdkActivity activity = InitWithNewActivity();
        activity.replies["GetinitChannel"] = "PCChannel";

        Assert.Equal("PCChannel", ZSInterface.getChannel());
        Assert.False(ZSInterface.UseSdk());
        // UseSdk is true only while the native reply differs from the channel set here.
        ZSInterface.setChannel("GooglePlay");
        Assert.True(ZSInterface.UseSdk());
        activity.replies["GetinitChannel"] = "GooglePlay";
        Assert.False(ZSInterface.UseSdk());
    }

    [Fact]
    public void IosStoreChecksAskTheNativeSideOnlyOnIPhone()
    {
        SdkActivity activity = InitWithNewActivity();
        activity.replies["iosAfricaAppStore"] = "true";
        activity.replies["iosTaiWanOblatro"] = "true";
        activity.replies["IosObsaLiaAppStore"] = "false";

        // On Android the three checks answer false and make no native call, although replies are
        // set.
        Assert.False(ZSInterface.isIosAfricaAppStore() || ZSInterface.isIosTaiWanOblatro() || ZSInterface.isIosObsaLiaAppStore());
        Assert.Empty(activity.received);
        Application.platform = RuntimePlatform.IPhonePlayer;
        try
        {
            Assert.Equal((true, true, false),
                (ZSInterface.isIosAfricaAppStore(), ZSInterface.isIosTaiWanOblatro(), ZSInterface.isIosObsaLiaAppStore()));
        }
        finally
        {
            Application.platform = RuntimePlatform.Android;
        }
        // Off iPhone, getIosIDFA returns fixed text without a native call, as the list below
        // shows.
        Assert.Equal("AndroidHasNoIdfa", ZSInterface.getIosIDFA());
        Assert.Equal(new[] { "iosAfricaAppStore()", "iosTaiWanOblatro()", "IosObsaLiaAppStore()" }, Calls(activity));
    }
}
