// Stand-in for the Android side: the game's activity with the ZS SDK behind _ZSSDKDispatcher.
// No Java VM, channel SDK, sign-in or payment service runs here. Each call is logged and kept in
// order, and answered from the reply table that the creator fills; a function with no reply answers
// null. As a billing service it answers unpaid: MakePayments and isAppstore have no reply unless a
// test sets one.
using System.Collections.Generic;
using UnityEngine;

public class SdkActivity : AndroidJavaObject
{
    public readonly Dictionary<string, string> replies = new Dictionary<string, string>();
    public readonly List<(string function, string[] args)> received = new List<(string, string[])>();

    public override T Call<T>(string methodName, params object[] args)
    {
        var function = (string)args[0];
        string[] pas = args.Length > 1 ? (string[])args[1] : new string[0];
        Debug.Log(methodName + " received " + function + "(" + string.Join(", ", pas) + ")");
        received.Add((function, pas));
        return (T)(object)replies.GetValueOrDefault(function);
    }
}
