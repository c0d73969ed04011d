using UnityEngine;

/// <summary>
/// Component of the ZeroSDKListener object that ZSInterface.init creates.
/// </summary>
public class ZSChannelListener : MonoBehaviour
{
}
