using System.Collections.Generic;
using Dordevel;
using UnityEngine;
using Xunit;

public class DordevelTests : SceneTest
{
    [Fact]
    public void InitStartsTheAnalyticsAndLoadsAds()
    {
        var plugin = StartPlugin();
        plugin.SendSessionStart(new Dictionary<string, object>());
        Assert.Equal(new[] {"Facebook activate app", "Amplitude event Session_Start {}"}, Lines());
        Assert.True(MoPubAndroid.PartnerApi.ConsentGranted);
        Assert.False(plugin.IsInterstitialLoaded);

        Engine.Frames(2);
        Assert.True(plugin.IsInterstitialLoaded);
        Assert.True(plugin.IsRewardedVideoLoaded);

        // The wrappers are components, so the Facebook wrapper logs another activation when the app resumes.
        Engine.SetFocus(false);
        Engine.SetFocus(true);
        Assert.Equal(new[] {"Facebook activate app", "Amplitude event Session_Start {}", "Facebook activate app"}, Lines());
    }

    [Fact]
    public void RefusedConsentOptsOutOfAmplitudeAndMoPub()
    {
        // Set before StartPlugin so start-up already sees the refusal; hence no Amplitude session
        // line and no MoPub consent.
        PlayerPrefs.SetInt("personalizedAds", 0);
        var plugin = StartPlugin();
        plugin.SendSessionStart(new Dictionary<string, object>());
        Assert.Equal(new[] {"Facebook activate app"}, Lines());
        Assert.False(MoPubAndroid.PartnerApi.ConsentGranted);
    }

    [Fact]
    public void EventsReachTheNetworksTheyName()
    {
        var plugin = StartPlugin();
        var manager = plugin.GetGameObject().GetComponent<AnalyticsManager>();
        // Drops what start-up printed, so only the calls below are compared.
        output.GetStringBuilder().Clear();

        plugin.SendEvent("One", AnalyticsNetwork.Facebook);
        plugin.SendEvent("Two", "a", "b", AnalyticsNetwork.Amplitude, AnalyticsNetwork.Facebook);
        plugin.SendEvent("Four", "a", "b", "c", "d", AnalyticsNetwork.Facebook);
        plugin.SendEvent("Five", "a", "b", "c", "d", AnalyticsNetwork.Amplitude);
        plugin.SendEvent("Nowhere", "a");
        plugin.SendEvent("Dordevel", "a", AnalyticsNetwork.Dordevel);
        // A dictionary with no network goes to Amplitude only, printed with its own keys rather
        // than as numbered parameters.
        plugin.SendEvent("Properties", new Dictionary<string, object> {{"k", 1}});
        manager.SendEvent("Pair", "a");
        plugin.setUserProperties(new Dictionary<string, object> {{"coins", 3}});
        plugin.SendEventLevelReached(7);
        plugin.SendEventRewardRequested("coins");
        plugin.SendEventRewardReceived("coins");
        plugin.SendEventNewCreatureWasOpened("dragon");

        Assert.Equal(new[]
        {
            "Facebook event One",
            "Amplitude event Two {parameter 1: a, parameter 2: b}",
            "Facebook event Two {value: a, value 2: b}",
            "Facebook event Four {value: a, value 2: b, value 3: c, value 4: d}",
            "Amplitude event Five {parameter 1: a, parameter 2: b, parameter 3: c, parameter 4: d}",
            "Amplitude event Properties {k: 1}",
            "Amplitude event Pair {parameter 1: a}",
            "Amplitude user properties {coins: 3}",
            "Amplitude event ReachLevel_7",
            "Amplitude event RequestReward_coins",
            "Amplitude event ReceiveReward_coins",
            "Amplitude event Open creature_dragon"
        }, Lines());
    }

    [Fact]
    public void LegalOnlyEventsAreNotSentWhileTheIntegrityCheckRefuses()
    {
        var plugin = StartPlugin();
        var manager = plugin.GetGameObject().GetComponent<AnalyticsManager>();
        output.GetStringBuilder().Clear();

        plugin.SendEventIfAppLegal("Buy", AnalyticsNetwork.Amplitude);
        plugin.SendEventIfAppLegal("Buy", "a", "b", AnalyticsNetwork.Amplitude, AnalyticsNetwork.Facebook);
        plugin.SendEventIfAppLegal("Buy", new Dictionary<string, object> {{"k", 1}});
        manager.SendEventIfAppLegal("Buy", "a");

        Assert.Empty(Lines());
    }

    [Fact]
    public void InterstitialShowsReloadsAndStopsWhenAdsAreDisabled()
    {
        var plugin = StartPlugin();
        Engine.Frames(2);
        plugin.ShowInterstitial();
        Engine.Frames(2);
        Assert.Equal(1, Logged("interstitial show..."));
        Assert.False(plugin.IsInterstitialLoaded);
        Engine.Frames(1);
        // The new request after the dismissal is answered one frame later.
        Assert.True(plugin.IsInterstitialLoaded);
        Engine.Frames(30);
        Assert.Equal(3, Logged("interstitial ads loaded..."));

        // Once ads are disabled, the show is ignored and no request follows, so both counts stay
        // unchanged over 5 more frames.
        plugin.DisableAds();
        plugin.ShowInterstitial();
        Engine.Frames(5);
        Assert.Equal(1, Logged("interstitial show..."));
        Assert.Equal(3, Logged("interstitial ads loaded..."));
    }

    [Fact]
    public void InterstitialIsRetriedAfterAFailureAndReloadedAfterExpiry()
    {
        MoPubAndroid.NoFill = true;
        var plugin = StartPlugin();
        // 1450 frames are 29 s of game time; the assertion expects a single NO_FILL in that span,
        // so no retry may fire within it.
        Engine.Frames(1450);
        Assert.Equal(1, Logged("interstitial ads failed to load... NO_FILL"));

        MoPubAndroid.NoFill = false;
        // A 10 s lifetime is 500 frames at 0.02 s.
        MoPubAndroid.AdLifetime = 10;
        Engine.Frames(60);
        Assert.True(plugin.IsInterstitialLoaded);
        Assert.Equal(1, Logged("interstitial ads loaded..."));
        // These 500 frames reach the expiry of the ad loaded in the previous 60, and the reload
        // after it gives the second "loaded".
        Engine.Frames(500);
        Assert.Equal(2, Logged("interstitial ads loaded..."));
    }

    [Fact]
    public void RewardedVideoCallsBackAndReloads()
    {
        var plugin = StartPlugin();
        var completed = 0;
        var closed = 0;
        // Nothing is loaded yet, so this show does not start; the later counts of 1 show that its
        // callbacks never run.
        plugin.ShowRewardedVideoAd(() => completed++, () => closed++);
        Assert.False(plugin.IsRewardedVideoShowing);

        Engine.Frames(2);
        plugin.ShowRewardedVideoAd(() => completed++, () => closed++);
        Assert.True(plugin.IsRewardedVideoShowing);
        Engine.Frames(2);
        Assert.Equal(1, completed);
        Assert.Equal(1, closed);
        Assert.False(plugin.IsRewardedVideoShowing);
        Assert.False(plugin.IsRewardedVideoLoaded);

        Engine.Frames(1);
        // With no closed callback passed, only completed grows.
        plugin.ShowRewardedVideoAd(() => completed++);
        Engine.Frames(2);
        Assert.Equal(2, completed);
        Assert.Equal(1, closed);
    }

    [Fact]
    public void MissingAdKindsAndUnknownNetworksFallBackToTheDummy()
    {
        var dummy = NetworksFactory.GetDummy();
        var dordevelAds = NetworksFactory.GetWrapperFor(AdNetwork.DordevelAds);
        Assert.Same(dummy, dordevelAds.GetInterstitial());
        Assert.Same(dummy, dordevelAds.GetRewarded());
        Assert.Same(dummy, dordevelAds.GetNative());
        // A value cast outside the named networks also gets the dummy.
        Assert.Same(dummy, NetworksFactory.GetWrapperFor((AdNetwork) 99));
        Assert.Null(StartPlugin().ShowNativeOn(null, null));
    }

    [Fact]
    public void ExecuteWithDelayCallsBackAfterTheDelay()
    {
        var plugin = StartPlugin();
        var called = false;
        plugin.ExecuteWithDelay(1, () => called = true);
        // One second is 50 frames of 0.02 s, so 45 frames fall short and 55 pass it.
        Engine.Frames(45);
        Assert.False(called);
        Engine.Frames(10);
        Assert.True(called);
    }
}
