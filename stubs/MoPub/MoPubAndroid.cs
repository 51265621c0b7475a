// Stand-in for the MoPub SDK on Android, an ad service that can't be had here: blank ads, answered
// as the SDK answers, on a later frame and never inside the call.
using System;
using System.Collections.Generic;
using UnityEngine;

public static class MoPubAndroid
{
    // Set by a test: the ad server has no ad, so each request fails.
    public static bool NoFill;

    // Game seconds after which a loaded ad that is not shown expires.
    public static float AdLifetime = 3600;

    private static readonly Dictionary<string, int> loaded = new Dictionary<string, int>();
    private static int requests;

    public static class PartnerApi
    {
        public static bool ConsentGranted { get; private set; }

        public static void GrantConsent() => ConsentGranted = true;

        public static void RevokeConsent() => ConsentGranted = false;
    }

    public static void InitializeSdk(MoPubBase.SdkConfiguration configuration)
    {
        Engine.Later(0, () => MoPubManager.OnSdkInitializedEvent?.Invoke(configuration.AdUnitId));
    }

    public static void LoadInterstitialPluginsForAdUnits(string[] adUnitIds)
    {
    }

    public static void LoadRewardedVideoPluginsForAdUnits(string[] adUnitIds)
    {
    }

    public static void RequestInterstitialAd(string adUnitId, string keywords, string userDataKeywords)
    {
        Request(adUnitId, () => MoPubManager.OnInterstitialLoadedEvent?.Invoke(adUnitId),
            error => MoPubManager.OnInterstitialFailedEvent?.Invoke(adUnitId, error),
            () => MoPubManager.OnInterstitialExpiredEvent?.Invoke(adUnitId));
    }

    public static void RequestRewardedVideo(string adUnitId, object mediationSettings, string keywords,
        string userDataKeywords, double latitude, double longitude, string customerId)
    {
        Request(adUnitId, () => MoPubManager.OnRewardedVideoLoadedEvent?.Invoke(adUnitId),
            error => MoPubManager.OnRewardedVideoFailedEvent?.Invoke(adUnitId, error),
            () => MoPubManager.OnRewardedVideoExpiredEvent?.Invoke(adUnitId));
    }

    public static void ShowInterstitialAd(string adUnitId)
    {
        Show(adUnitId, () => MoPubManager.OnInterstitialDismissedEvent?.Invoke(adUnitId));
    }

    public static void ShowRewardedVideo(string adUnitId, string customData)
    {
        Show(adUnitId, () =>
        {
            MoPubManager.OnRewardedVideoReceivedRewardEvent?.Invoke(adUnitId, "", 1);
            MoPubManager.OnRewardedVideoClosedEvent?.Invoke(adUnitId);
        });
    }

    internal static void Reset()
    {
        NoFill = false;
        AdLifetime = 3600;
        loaded.Clear();
        PartnerApi.RevokeConsent();
        foreach (var field in typeof(MoPubManager).GetFields()) field.SetValue(null, null);
    }

    private static void Request(string adUnitId, Action onLoaded, Action<string> onFailed, Action onExpired)
    {
        var request = ++requests;
        Engine.Later(0, () =>
        {
            if (NoFill)
            {
                onFailed("NO_FILL");
                return;
            }
            loaded[adUnitId] = request;
            onLoaded();
            Engine.Later(AdLifetime, () =>
            {
                if (!loaded.TryGetValue(adUnitId, out var current) || current != request) return;
                loaded.Remove(adUnitId);
                onExpired();
            });
        });
    }

    // The ad takes the application's focus while it shows and gives it back when it closes.
    private static void Show(string adUnitId, Action onClosed)
    {
        loaded.Remove(adUnitId);
        Engine.Later(0, () =>
        {
            Engine.SetFocus(false);
            Engine.Later(0, () =>
            {
                Engine.SetFocus(true);
                onClosed();
            });
        });
    }
}
