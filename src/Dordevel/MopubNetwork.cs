/*
 * Serves MoPub interstitial and rewarded ads on Android. OnInitInterstitial and OnInitRewarded
 * read the ad unit IDs, set the enabled flags and start the SDK with one of those units. When the
 * SDK reports it is ready, the plugins are loaded and the first ad of each enabled kind is
 * requested. OnBeginLoadInterstitial and OnBeginLoadRewarded subscribe to MoPubManager events that
 * keep the loaded and loading flags current, retry failed loads after 30 seconds, and reload after
 * an ad expires or closes. lastShownAdKind lets OnApplicationFocus reload the kind that was just
 * shown.
 */
using System;
using Dordevel.IDChecker;
using UnityEngine;

namespace Dordevel
{
    public class MopubNetwork : NetworkSingleton, INetworkInterstitial, INetworkRewarded
    {
        private bool isInterstitialEnabled;
        private bool isRewardedEnabled;
        /// <summary>
        /// Loaded means an ad is ready to show; loading means a request is in flight, which blocks
        /// further requests until an event clears the flag.
        /// </summary>
        private bool isInterstitialLoaded;
        private bool isRewardedLoaded;

        private Action onComplete;
        private Action onClose;

        private string interstitialAdUnit;
        private string rewardedAdUnit;

        private bool isInterstitialLoading;
        private bool isRewardedLoading;
        /// <summary>
        /// 0 means nothing has been shown since the last focus, 1 an interstitial, and 2 a rewarded
        /// video.
        /// </summary>
        private int  lastShownAdKind;
        /// <summary>
        /// Becomes true only inside the SDK-initialized handler, not when InitializeSdk is called.
        /// </summary>
        private bool isInited;


        private void Init(string adUnitToInit)
        {
            if (!isInited)
            {
                MoPubBase.SdkConfiguration sdkConfiguration = new MoPubBase.SdkConfiguration
                {
                    AdUnitId = adUnitToInit, MediatedNetworks = new MoPubBase.MediatedNetwork[]
                    {
                        new MoPubBase.SupportedNetwork.AdMob(), new MoPubBase.SupportedNetwork.Unity(),
                        new MoPubBase.SupportedNetwork.AppLovin(), new MoPubBase.SupportedNetwork.Facebook(),
                        new MoPubBase.SupportedNetwork.IronSource()
                    }
                };
                // Consent is granted or revoked before InitializeSdk, so the mediated networks
                // start with the current choice.
                if (DordevelLocator.getPlugin().CanShowPersonalizedAds)
                {
                    MoPubAndroid.PartnerApi.GrantConsent();
                }
                else
                {
                    MoPubAndroid.PartnerApi.RevokeConsent();
                }
                MoPubAndroid.InitializeSdk(sdkConfiguration);
                // Every first load starts from this handler, so no ad is requested before the SDK
                // reports that it is ready.
                MoPubManager.OnSdkInitializedEvent += (s) =>
                {
                    if (isInterstitialEnabled)
                        MoPubAndroid.LoadInterstitialPluginsForAdUnits(new[] {interstitialAdUnit});
                    if (isRewardedEnabled)
                        MoPubAndroid.LoadRewardedVideoPluginsForAdUnits(new[] {rewardedAdUnit});
                    // The loads below run after the flag is set, for the enabled ad kinds only; the
                    // loading flags keep each ad kind from being requested twice.
                    isInited = true;
                    if (isInterstitialEnabled) LoadInterstitial();
                    if (isRewardedEnabled) LoadRewarded();
                };
            }
        }

        public void OnInitInterstitial()
        {
            interstitialAdUnit = DordevelIDChecker.GetTokenByType(TokenType.Mopub_interstitial);
            // An empty or missing ID disables interstitials; IsInterstitialEnabled then reports
            // false and the SDK-ready handler skips interstitial loads.
            isInterstitialEnabled = !string.IsNullOrEmpty(interstitialAdUnit);
            isInterstitialLoading = false;
            if (isInterstitialEnabled)
            {
                Init(interstitialAdUnit);
            }
        }

        void LoadInterstitialIfNotLoaded()
        {
            // Used for the delayed retry: if an ad loaded in the meantime, no new request is made.
            if (!isInterstitialLoaded)
                LoadInterstitial();
        }

        void LoadInterstitial()
        {
            // Returns early while a request is in flight, so overlapping triggers such as retry,
            // expiry, dismissal and focus produce only one request.
            if (isInterstitialLoading) return;
            // The loaded flag is cleared before the request, so IsInterstitialReady reports false
            // until the loaded event arrives.
            isInterstitialLoaded = false;
            isInterstitialLoading = true;
            MoPubAndroid.RequestInterstitialAd(interstitialAdUnit, "", "");
            Debug.Log(GetType().Name + " interstitial ads begin to load...");
        }

        public void OnBeginLoadInterstitial()
        {
            // Each call adds another set of handlers, so calling this twice runs each handler
            // twice per event.
            MoPubManager.OnInterstitialFailedEvent += (adUnit, error) =>
            {
                // Events carry the ad unit ID, and events for other units are ignored.
                if (adUnit != interstitialAdUnit) return;
                isInterstitialLoading = false;
                // Clearing the loading flag first lets the retry 30 seconds later pass
                // LoadInterstitial's guard.
                DordevelLocator.getPlugin().ExecuteWithDelay(30f, LoadInterstitialIfNotLoaded);
                Debug.Log(GetType().Name + " interstitial ads failed to load... " + error);
            };

            MoPubManager.OnInterstitialLoadedEvent += (adUnit) =>
            {
                if (adUnit != interstitialAdUnit) return;
                isInterstitialLoading = false;
                isInterstitialLoaded = true;
                Debug.Log(GetType().Name + " interstitial ads loaded...");
            };

            MoPubManager.OnInterstitialExpiredEvent += (adUnit) =>
            {
                if (adUnit != interstitialAdUnit) return;
                LoadInterstitial();
            };

            MoPubManager.OnInterstitialDismissedEvent += (adUnit) =>
            {
                if (adUnit != interstitialAdUnit) return;
                LoadInterstitial();
            };
        }

        public bool IsInterstitialReady()
        {
            Debug.Log("MopubNetwork IsInterstitialReady");
            return isInterstitialLoaded;
        }

        public void ShowInterstitial()
        {
            Debug.Log(GetType().Name + " interstitial show...");
            // Recorded so that OnApplicationFocus reloads an interstitial when the app regains
            // focus.
            lastShownAdKind = 1;
            MoPubAndroid.ShowInterstitialAd(interstitialAdUnit);
        }

        public bool IsInterstitialEnabled()
        {
            return isInterstitialEnabled;
        }

        public void OnInitRewarded(Action onComplete, Action onClose)
        {
            // The rewarded event handlers invoke these stored callbacks: onClose when the video
            // closes, and onComplete when the reward is granted.
            this.onComplete = onComplete;
            this.onClose = onClose;
            rewardedAdUnit = DordevelIDChecker.GetTokenByType(TokenType.Mopub_rewarded);
            isRewardedEnabled = !string.IsNullOrEmpty(rewardedAdUnit);
            isRewardedLoading = false;
            // Without an interstitial ad unit, the rewarded one starts the SDK.
            if (isRewardedEnabled && !isInterstitialEnabled)
            {
                // The enclosing check reads isInterstitialEnabled, so it reflects the interstitial
                // setting only when OnInitInterstitial has run first.
                Init(rewardedAdUnit);
            }
        }

        void LoadRewardedIfNotLoaded()
        {
            if (!isRewardedLoaded)
                LoadRewarded();
        }

        void LoadRewarded()
        {
            if (isRewardedLoading) return;
            isRewardedLoaded = false;
            isRewardedLoading = true;
            MoPubAndroid.RequestRewardedVideo(rewardedAdUnit, null, null, null, 99999, 99999, null);
            Debug.Log(GetType().Name + " rewarded ads begin to load...");
        }

        public void OnBeginLoadRewarded()
        {
            MoPubManager.OnRewardedVideoFailedEvent += (adUnit, error) =>
            {
                if (adUnit != rewardedAdUnit) return;
                isRewardedLoading = false;
                // Same retry scheme as for interstitials: 30 seconds later, and only if no ad has
                // loaded since.
                DordevelLocator.getPlugin().ExecuteWithDelay(30f, LoadRewardedIfNotLoaded);
                Debug.Log(GetType().Name + " rewarded ads failed to load... " + error);
            };

            MoPubManager.OnRewardedVideoLoadedEvent += (adUnit) =>
            {
                if (adUnit != rewardedAdUnit) return;
                isRewardedLoaded = true;
                isRewardedLoading = false;
                Debug.Log(GetType().Name + " rewarded ads loaded...");
            };

            MoPubManager.OnRewardedVideoExpiredEvent += (adUnit) =>
            {
                if (adUnit != rewardedAdUnit) return;
                LoadRewarded();
            };

            MoPubManager.OnRewardedVideoClosedEvent += (adUnit) =>
            {
                if (adUnit != rewardedAdUnit) return;
                // onClose runs first, when it is set, and then the next video is requested.
                if (onClose != null) onClose();
                LoadRewarded();
            };

            MoPubManager.OnRewardedVideoReceivedRewardEvent += (adUnit, reward, rewardValue) =>
            {
                if (adUnit != rewardedAdUnit) return;
                Debug.Log(GetType().Name + " rewarded shown...");
                // onComplete runs on the reward event, which is separate from the close event, so
                // a video closed without a reward calls only onClose.
                if (onComplete != null) onComplete();
            };
        }

        public bool IsRewardedReady()
        {
            return isRewardedLoaded;
        }

        public void ShowRewarded()
        {
            Debug.Log(GetType().Name + " rewarded show...");
            lastShownAdKind = 2;
            MoPubAndroid.ShowRewardedVideo(rewardedAdUnit, null);
        }

        public bool IsRewardedEnabled()
        {
            return isRewardedEnabled;
        }


        /// <summary>
        /// This is not a Unity message, since the class is not a MonoBehaviour, so it runs only
        /// when called. The reload runs 0.5 s later and depends on lastShownAdKind. The kind then
        /// resets to 0, so a later focus without a new show reloads nothing.
        /// </summary>
        public void OnApplicationFocus()
        {
            Debug.Log("OnApplicationFocus " +lastShownAdKind);
            if (lastShownAdKind == 2)
                DordevelLocator.getPlugin().ExecuteWithDelay(0.5f, LoadRewarded);
            else if (lastShownAdKind == 1) DordevelLocator.getPlugin().ExecuteWithDelay(0.5f, LoadInterstitial);
            lastShownAdKind = 0;
        }
    }
}
