/*
 * Runs three demonstrations in turn and prints their results to the console. First it drives a
 * cube with SM_rotateThis and TextureScroller through ten frames. Next it runs a whole ZSInterface
 * session against an SdkActivity whose reply table answers the queries. Last it reports
 * ZSTalkingData events with the platform set to iPhone. The frame loop advances the static Time
 * fields itself before each Update.
 */
using System;
using UnityEngine;

/// <summary>
/// Plays the host's part: builds a scene as Unity would and runs its frames, then plays the game's
/// part against the stand-in of the Android side, and reports analytics events as an iPhone player.
/// </summary>
static class Program
{
    static void Main()
    {
        RunScene();
        RunSdk();
        // RunTalkingData leaves Application.platform at IPhonePlayer, so anything run after it
        // would see an iPhone.
        RunTalkingData();
    }

    static void RunScene()
    {
        var cube = new GameObject("Cube");
        var rotate = cube.AddComponent<SM_rotateThis>();
        Material material = cube.AddComponent<Renderer>().material;
        var scroller = cube.AddComponent<TextureScroller>();

        scroller.Start();
        Console.WriteLine("texture scale {0} x {1}", material.mainTextureScale.x, material.mainTextureScale.y);
        // Time.time starts at 0 and each frame adds 0.1 before the Updates, so frame 1 sees 0.1
        // and frame 10 about 1.0, give or take float rounding.
        Time.deltaTime = 0.1f;
        for (int frame = 1; frame <= 10; frame++)
        {
            Time.time += Time.deltaTime;
            rotate.Update();
            scroller.Update();
            // eulerAngles is the running sum of every Rotate with no wrap at 360, so the printed
            // angles accumulate from frame to frame.
            Vector3 angles = cube.transform.eulerAngles;
            // GetTextureOffset gives a zero vector for a name that was never set.
            Vector2 offset = material.GetTextureOffset("_MainTex");
            Console.WriteLine("frame {0}: time {1:0.0} rotation ({2:0}, {3:0}, {4:0}) offset ({5}, {6})",
                frame, Time.time, angles.x, angles.y, angles.z, offset.x, offset.y);
        }
    }

    /// <summary>
    /// Replies are filled before init because every query below is answered from this table. A
    /// function with no entry, such as MakePayments, answers null, which canMakePayments reads as
    /// false.
    /// </summary>
    static void RunSdk()
    {
        var activity = new SdkActivity();
        activity.replies["getAppVersion"] = "1.4.2";
        activity.replies["getGameVersion"] = "1.4.2.310";
        activity.replies["getLanguage"] = "2";
        activity.replies["GetinitChannel"] = "GooglePlay";
        activity.replies["isCPLogin"] = "true";

        // The tests expect init to send InitInUnity to this activity, so the received list printed
        // at the end starts with it.
        ZSInterface.init(activity);
        ZSInterface.login();
        Console.WriteLine("appVersion: " + ZSInterface.appVersion);
        Console.WriteLine("getGameVersion: " + ZSInterface.getGameVersion());
        Console.WriteLine("getLanguage: " + ZSInterface.getLanguage());
        Console.WriteLine("getChannel: " + ZSInterface.getChannel());
        Console.WriteLine("UseSdk: " + ZSInterface.UseSdk());
        Console.WriteLine("isCPLogin: " + ZSInterface.isCPLogin());
        Console.WriteLine("canMakePayments: " + ZSInterface.canMakePayments());
        ZSInterface.charge("order-1001", "499", "gems_100", "100 Gems", "1");
        // The tests expect the three omitted arguments to be sent as empty strings inside the
        // charge JSON.
        ZSInterface.charge("order-1002", "99");
        ZSInterface.submitUserData(new ZSUserData
        {
            roleId = 7, roleName = "Aria", roleLv = 12, zoneId = 3, zoneName = "Zone 3", money = 250,
            accountId = "acc-42", accountName = "aria42", vipLevel = 2, gold = 1200, currencyAmount = 4.99,
            ip = "127.0.0.1",
        });
        ZSInterface.requestProductData(new[] { "gems_100", "gems_500" });
        ZSInterface.finishPendingTransaction("txn-1001");
        ZSInterface.logout();
        Console.WriteLine("received in order: " + string.Join(", ", activity.received.ConvertAll(c => c.function)));

        Console.WriteLine(ZSLoginData.loginDataFromJson("""{"accountId":"acc-42","nickName":"aria42"}"""));
        // Each array item is a JSON text inside a string, hence the escaped quotes, whereas
        // transactionsFromJson below takes plain objects.
        foreach (ZSProduct product in ZSProduct.productsFromJson(
            """["{\"productIdentifier\":\"gems_100\",\"localizedTitle\":\"100 Gems\",\"localizedDescription\":\"A pouch of gems\",\"price\":\"4.99\"}"]"""))
            Console.WriteLine(product);
        foreach (ZSTransaction transaction in ZSTransaction.transactionsFromJson(
            """[{"productIdentifier":"gems_100","transactionIdentifier":"txn-1001","unitPrice":499,"quantity":1,"state":1}]"""))
            Console.WriteLine(transaction);
        Console.WriteLine(ZSTransaction.transactionFromJson("""{"productIdentifier":"gems_500","state":2,"error":"cancelled"}"""));
    }

    static void RunTalkingData()
    {
        Application.platform = RuntimePlatform.IPhonePlayer;
        ZSTalkingData.init("app-7", "GooglePlay");
        ZSTalkingData.onRegister("acc-42");
        ZSTalkingData.onLogin("acc-42");
        ZSTalkingData.onRoleCreate("Aria");
        ZSTalkingData.onPlaceOrder("acc-42", "order-1001", 100, 499, 100, "USD");
        ZSTalkingData.onPay("acc-42", "order-1001", 499, "USD");
        ZSTalkingData.setLevel(12);
    }
}
