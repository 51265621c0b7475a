/*
 * Declares the facade the game calls for advertising, delayed callbacks and analytics. It has
 * read-only ad state flags, calls to initialise, disable and show ads, and a delay helper. Its
 * analytics part repeats the string-and-AnalyticsNetwork overload families of IAnalyticsManager,
 * adds dictionary-payload events, and offers typed level, reward and creature events plus a
 * user-id lookup.
 */
using Dordevel.SoundController;

namespace Dordevel
{
	using UnityEngine;
	using System.Collections.Generic;
    using UnityEngine.UI;
    using System;

	public interface IDordevel
    {
        GameObject GetGameObject();
        
        bool IsInterstitialLoaded { get; }
        bool IsRewardedVideoLoaded { get; }
        bool IsRewardedVideoShowing { get; }

        bool CanShowPersonalizedAds { get; }
        void Init();
        void DisableAds();
        void ShowInterstitial();
        /// <summary>
        /// onClose defaults to null, so callers may pass only the watch-completed callback. The two
        /// delegates are separate parameters, so completion and closing can be handled differently.
        /// </summary>
        void ShowRewardedVideoAd(System.Action onWatchCompleted, System.Action onClose = null);
        /// <summary>
        /// Takes UnityEngine.UI Image and Text targets and returns an Action for the caller to keep
        /// and invoke; what that action does is left to the implementation.
        /// </summary>
        System.Action ShowNativeOn(Image icon, Text label);

        
        void ExecuteWithDelay(float delay, Action callback);

		void SendSessionStart(Dictionary<string,object> dict);
		void setUserProperties(Dictionary<string,object> dict);
		/// <summary>
		/// This overload differs from the string overloads by its second parameter type, so passing
		/// a Dictionary&lt;string, object&gt; always selects it and never a string-parameter form.
		/// </summary>
		void SendEvent(string name, Dictionary<string,object> dict);
        void SendEvent(string p1, AnalyticsNetwork targetNetwork);

        void SendEvent(string p1, params AnalyticsNetwork[] targetNetworks);

        void SendEvent(string p1, string p2, AnalyticsNetwork targetNetwork);

        void SendEvent(string p1, string p2, params AnalyticsNetwork[] targetNetworks);

        void SendEvent(string p1, string p2, string p3, AnalyticsNetwork targetNetwork);

        void SendEvent(string p1, string p2, string p3, params AnalyticsNetwork[] targetNetworks);

        void SendEvent(string p1, string p2, string p3, string p4, AnalyticsNetwork targetNetwork);

        void SendEvent(string p1, string p2, string p3, string p4, params AnalyticsNetwork[] targetNetworks);

        void SendEvent(string p1, string p2, string p3, string p4, string p5, AnalyticsNetwork targetNetwork);

        void SendEvent(string p1, string p2, string p3, string p4, string p5, params AnalyticsNetwork[] targetNetworks);

        void SendEventIfAppLegal(string name, Dictionary<string,object> dict);

        void SendEventIfAppLegal(string p1, AnalyticsNetwork targetNetwork);

        void SendEventIfAppLegal(string p1, params AnalyticsNetwork[] targetNetworks);

        void SendEventIfAppLegal(string p1, string p2, AnalyticsNetwork targetNetwork);

        void SendEventIfAppLegal(string p1, string p2, params AnalyticsNetwork[] targetNetworks);

        void SendEventIfAppLegal(string p1, string p2, string p3, AnalyticsNetwork targetNetwork);

        void SendEventIfAppLegal(string p1, string p2, string p3, params AnalyticsNetwork[] targetNetworks);

        void SendEventIfAppLegal(string p1, string p2, string p3, string p4, AnalyticsNetwork targetNetwork);

        void SendEventIfAppLegal(string p1, string p2, string p3, string p4, params AnalyticsNetwork[] targetNetworks);

        void SendEventIfAppLegal(string p1, string p2, string p3, string p4, string p5, AnalyticsNetwork targetNetwork);

        void SendEventIfAppLegal(string p1, string p2, string p3, string p4, string p5, params AnalyticsNetwork[] targetNetworks);

        /// <summary>
        /// These prefixed names correspond to LevelReached, RewardRequested, RewardReceived and
        /// NewCreatureWasOpened on IAnalyticsManager and take the same parameter types.
        /// </summary>
        void SendEventLevelReached(int levelIndex);
        void SendEventRewardRequested(string rewardType);
        void SendEventRewardReceived(string rewardType);
        void SendEventNewCreatureWasOpened(string creatureInfo);

        string GetUserIds();
	}
}
