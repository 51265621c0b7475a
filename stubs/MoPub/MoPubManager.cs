// Stand-in for the MoPub SDK's events, raised by the MoPubAndroid stand-in.
using System;

public static class MoPubManager
{
    /// <summary>
    /// Plain fields, unlike the MoPub SDK's events, so any code may assign or invoke them.
    /// </summary>
    public static Action<string> OnSdkInitializedEvent;
    public static Action<string> OnInterstitialLoadedEvent;
    public static Action<string, string> OnInterstitialFailedEvent;
    public static Action<string> OnInterstitialExpiredEvent;
    public static Action<string> OnInterstitialDismissedEvent;
    public static Action<string> OnRewardedVideoLoadedEvent;
    public static Action<string, string> OnRewardedVideoFailedEvent;
    public static Action<string> OnRewardedVideoExpiredEvent;
    public static Action<string> OnRewardedVideoClosedEvent;
    public static Action<string, string, float> OnRewardedVideoReceivedRewardEvent;
}
