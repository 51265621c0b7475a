/*
 * Awake makes the first plugin the static instance, keeps its object through loads and calls Init;
 * later plugins remove themselves. Init adds an AnalyticsManager to the same object, takes the
 * network for SettingsSDK.adNetwork from NetworksFactory, and for interstitial, rewarded and
 * native ads calls each kind's init before its load. Shows reach the network only when it reports
 * that kind ready. A rewarded show stores the caller's two callbacks, and the network gets
 * OnRewardedCompleted and OnRewardedClosed once, at Init, to run them. Every ad and analytics
 * member uses the objects Init sets, so Init has to run first.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace Dordevel
{
    /// <summary>
    /// The SDK's start, held by the game's scene: one instance is kept through scene loads, and it
    /// hands each call on to the AnalyticsManager or to the ad network of SettingsSDK.
    /// </summary>
    public class DordevelPlugin : MonoBehaviour, IDordevel
    {
        /// <summary>
        /// Set by the first Awake and read by DordevelLocator.getPlugin, so that returns null until
        /// a plugin has woken.
        /// </summary>
        internal static DordevelPlugin instance;

        private AnalyticsManager analyticsManager;
        /// <summary>
        /// Set only in Init; the ready checks and shows dereference it, so calling them before Init
        /// fails with a null reference.
        /// </summary>
        private NetworkSingleton network;
        /// <summary>
        /// The callbacks of the latest show that passed the ready check; they are not cleared after
        /// the close.
        /// </summary>
        private Action onWatchCompleted;
        private Action onClose;

        public bool IsInterstitialLoaded
        {
            get { return network.GetInterstitial().IsInterstitialReady(); }
        }

        public bool IsRewardedVideoLoaded
        {
            get { return network.GetRewarded().IsRewardedReady(); }
        }

        /// <summary>
        /// True from the show of a rewarded video to its close.
        /// </summary>
        public bool IsRewardedVideoShowing { get; private set; }

        /// <summary>
        /// The player's consent, saved in PlayerPrefs; given unless saved as refused (0).
        /// </summary>
        public bool CanShowPersonalizedAds
        {
            get { return PlayerPrefs.GetInt("personalizedAds", 1) != 0; }
        }

        private void Awake()
        {
            if (instance == null) instance = this;
            // A later copy, for example after a scene reload, removes itself.
            if (instance != this)
            {
                // Only this component goes, not its GameObject; the return keeps the copy from
                // calling DontDestroyOnLoad or making a second AnalyticsManager and network.
                DestroyImmediate(this);
                return;
            }

            // Keeping the whole object also keeps the AnalyticsManager that Init adds to it.
            DontDestroyOnLoad(gameObject);
            Init();
        }

        public void Init()
        {
            // Init is public; calling it again adds a further AnalyticsManager and takes a new
            // network.
            analyticsManager = gameObject.AddComponent<AnalyticsManager>();
            analyticsManager.SetValues();

            // adNetwork is a const, so the network is fixed when the game is built.
            network = NetworksFactory.GetWrapperFor(SettingsSDK.adNetwork);
            network.GetInterstitial().OnInitInterstitial();
            network.GetInterstitial().OnBeginLoadInterstitial();
            // The plugin's own handlers are given once, so each later show only swaps the stored
            // callbacks.
            network.GetRewarded().OnInitRewarded(OnRewardedCompleted, OnRewardedClosed);
            network.GetRewarded().OnBeginLoadRewarded();
            network.GetNative().OnInitNative();
            network.GetNative().LoadNative();
        }

        /// <summary>
        /// Interstitials are no longer shown; saved, so that it lasts.
        /// </summary>
        public void DisableAds()
        {
            // In this class only ShowInterstitial reads this key; rewarded videos still show.
            PlayerPrefs.SetInt("adsDisabled", 1);
        }

        public void ShowInterstitial()
        {
            // If either test fails, the call does nothing and tells the caller nothing.
            if (IsInterstitialLoaded && PlayerPrefs.GetInt("adsDisabled", 0) == 0)
            {
                network.GetInterstitial().ShowInterstitial();
            }
        }

        public void ShowRewardedVideoAd(Action onWatchCompleted, Action onClose = null)
        {
            // A video that is not ready returns before the callbacks are stored, so neither runs
            // and the previous ones stay.
            if (!IsRewardedVideoLoaded) return;
            this.onWatchCompleted = onWatchCompleted;
            this.onClose = onClose;
            IsRewardedVideoShowing = true;
            network.GetRewarded().ShowRewarded();
        }

        private void OnRewardedCompleted()
        {
            // Completion alone leaves IsRewardedVideoShowing true; only the close clears it.
            if (onWatchCompleted != null) onWatchCompleted();
        }

        private void OnRewardedClosed()
        {
            IsRewardedVideoShowing = false;
            // onClose is optional and null by default.
            if (onClose != null) onClose();
        }

        public Action ShowNativeOn(Image icon, Text label)
        {
            return network.GetNative().ShowNative(icon, label);
        }

        public void ExecuteWithDelay(float delay, Action callback)
        {
            // The coroutine runs on this object, which outlives loads; WaitForSeconds counts
            // scaled time, so while Time.timeScale is 0 the callback waits.
            StartCoroutine(CallAfter(delay, callback));
        }

        private IEnumerator CallAfter(float delay, Action callback)
        {
            yield return new WaitForSeconds(delay);
            callback();
        }

        /// <summary>
        /// When the focus comes back, after an ad for example, MoPub reloads the ad kind shown last.
        /// </summary>
        private void OnApplicationFocus(bool hasFocus)
        {
            // as gives null for any other network, so only MoPub gets the call.
            var mopub = network as MopubNetwork;
            if (hasFocus && mopub != null) mopub.OnApplicationFocus();
        }

        public GameObject GetGameObject()
        {
            return gameObject;
        }

        public string GetUserIds()
        {
            return SystemInfo.deviceUniqueIdentifier;
        }

        /// <summary>
        /// Each of these hands its arguments unchanged to the AnalyticsManager method of the same
        /// shape; a call that names no network binds to the params overload with an empty array.
        /// </summary>
        public void SendSessionStart(Dictionary<string, object> dict) { analyticsManager.SessionStart(dict); }

        public void setUserProperties(Dictionary<string, object> dict) { analyticsManager.setUserProperties(dict); }

        public void SendEvent(string name, Dictionary<string, object> dict) { analyticsManager.SendEvent(name, dict); }

        public void SendEvent(string p1, AnalyticsNetwork targetNetwork) { analyticsManager.SendEvent(p1, targetNetwork); }

        public void SendEvent(string p1, params AnalyticsNetwork[] targetNetworks) { analyticsManager.SendEvent(p1, targetNetworks); }

        public void SendEvent(string p1, string p2, AnalyticsNetwork targetNetwork) { analyticsManager.SendEvent(p1, p2, targetNetwork); }

        public void SendEvent(string p1, string p2, params AnalyticsNetwork[] targetNetworks) { analyticsManager.SendEvent(p1, p2, targetNetworks); }

        public void SendEvent(string p1, string p2, string p3, AnalyticsNetwork targetNetwork) { analyticsManager.SendEvent(p1, p2, p3, targetNetwork); }

        public void SendEvent(string p1, string p2, string p3, params AnalyticsNetwork[] targetNetworks) { analyticsManager.SendEvent(p1, p2, p3, targetNetworks); }

        public void SendEvent(string p1, string p2, string p3, string p4, AnalyticsNetwork targetNetwork) { analyticsManager.SendEvent(p1, p2, p3, p4, targetNetwork); }

        public void SendEvent(string p1, string p2, string p3, string p4, params AnalyticsNetwork[] targetNetworks) { analyticsManager.SendEvent(p1, p2, p3, p4, targetNetworks); }

        public void SendEvent(string p1, string p2, string p3, string p4, string p5, AnalyticsNetwork targetNetwork) { analyticsManager.SendEvent(p1, p2, p3, p4, p5, targetNetwork); }

        public void SendEvent(string p1, string p2, string p3, string p4, string p5, params AnalyticsNetwork[] targetNetworks) { analyticsManager.SendEvent(p1, p2, p3, p4, p5, targetNetworks); }

        /// <summary>
        /// This class passes these on without testing SettingsSDK.isLegalVersion itself.
        /// </summary>
        public void SendEventIfAppLegal(string name, Dictionary<string, object> dict) { analyticsManager.SendEventIfAppLegal(name, dict); }

        public void SendEventIfAppLegal(string p1, AnalyticsNetwork targetNetwork) { analyticsManager.SendEventIfAppLegal(p1, targetNetwork); }

        public void SendEventIfAppLegal(string p1, params AnalyticsNetwork[] targetNetworks) { analyticsManager.SendEventIfAppLegal(p1, targetNetworks); }

        public void SendEventIfAppLegal(string p1, string p2, AnalyticsNetwork targetNetwork) { analyticsManager.SendEventIfAppLegal(p1, p2, targetNetwork); }

        public void SendEventIfAppLegal(string p1, string p2, params AnalyticsNetwork[] targetNetworks) { analyticsManager.SendEventIfAppLegal(p1, p2, targetNetworks); }

        public void SendEventIfAppLegal(string p1, string p2, string p3, AnalyticsNetwork targetNetwork) { analyticsManager.SendEventIfAppLegal(p1, p2, p3, targetNetwork); }

        public void SendEventIfAppLegal(string p1, string p2, string p3, params AnalyticsNetwork[] targetNetworks) { analyticsManager.SendEventIfAppLegal(p1, p2, p3, targetNetworks); }

        public void SendEventIfAppLegal(string p1, string p2, string p3, string p4, AnalyticsNetwork targetNetwork) { analyticsManager.SendEventIfAppLegal(p1, p2, p3, p4, targetNetwork); }

        public void SendEventIfAppLegal(string p1, string p2, string p3, string p4, params AnalyticsNetwork[] targetNetworks) { analyticsManager.SendEventIfAppLegal(p1, p2, p3, p4, targetNetworks); }

        public void SendEventIfAppLegal(string p1, string p2, string p3, string p4, string p5, AnalyticsNetwork targetNetwork) { analyticsManager.SendEventIfAppLegal(p1, p2, p3, p4, p5, targetNetwork); }

        public void SendEventIfAppLegal(string p1, string p2, string p3, string p4, string p5, params AnalyticsNetwork[] targetNetworks) { analyticsManager.SendEventIfAppLegal(p1, p2, p3, p4, p5, targetNetworks); }

        /// <summary>
        /// These four pass on to AnalyticsManager methods under shorter names, for example
        /// SendEventLevelReached to LevelReached.
        /// </summary>
        public void SendEventLevelReached(int levelIndex) { analyticsManager.LevelReached(levelIndex); }

        public void SendEventRewardRequested(string rewardType) { analyticsManager.RewardRequested(rewardType); }

        public void SendEventRewardReceived(string rewardType) { analyticsManager.RewardReceived(rewardType); }

        public void SendEventNewCreatureWasOpened(string creatureInfo) { analyticsManager.NewCreatureWasOpened(creatureInfo); }
    }
}
