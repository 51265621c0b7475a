/*
 * Stands in for an ad network that offers nothing: every readiness, enabled and support check
 * returns false, every action does nothing, and ShowNative returns null. NetworksFactory returns
 * it for unknown networks, and NetworkSingleton uses its interfaces when a real network lacks one.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

namespace Dordevel
{
		
    public class DummyNetwork : NetworkSingleton, INetworkInterstitial, INetworkRewarded, INetworkNative
    {
        /// <summary>
        /// The interstitial and rewarded members are explicit implementations, so they can be
        /// reached only through an interface reference such as the one GetInterstitial() returns.
        /// </summary>
        void INetworkInterstitial.OnInitInterstitial() {}

        void INetworkInterstitial.OnBeginLoadInterstitial() {}

        bool INetworkInterstitial.IsInterstitialReady() {
            return false;
        }

        void INetworkInterstitial.ShowInterstitial() {}

        bool INetworkInterstitial.IsInterstitialEnabled() {
            return false;
        }
        void INetworkRewarded.OnInitRewarded(Action onComplete, Action onClose) {}

        void INetworkRewarded.OnBeginLoadRewarded() {}

        bool INetworkRewarded.IsRewardedReady() {
            return false;
        }

        void INetworkRewarded.ShowRewarded() {}

        bool INetworkRewarded.IsRewardedEnabled() {
            return false;
        }

        public void OnInitNative() {}
        public void LoadNative() {}
        public bool IsSupported() {
            return false;
        }
        public void OnUpdateNative() {}
        public bool IsNativeLoaded() {
            return false;
        }

        public Action ShowNative(Image icon, Text label) {
            return null;
        }	
    }
	
}
