/*
 * Declares the contract for an analytics back end. It covers setup and status calls that take no
 * arguments, and a few game events keyed by reward type, creature info or level index. It also
 * covers dictionary-based session and user-property reporting, and generic events of one to five
 * string parameters sent to AnalyticsNetwork targets. SendEventIfAppLegal repeats every SendEvent
 * signature one for one.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Dordevel
{
	public interface IAnalyticsManager {
        void GetStatus();

        void SetValues();

        void RewardRequested(string rewardType);

        void RewardReceived(string rewardType);

        void NewCreatureWasOpened(string creatureInfo);

        void LevelReached(int levelIndex);

        /// <summary>
        /// Values are typed as object, so numbers or booleans placed in the dictionary are boxed.
        /// </summary>
        void SessionStart(Dictionary<string, object> dict);

        void setUserProperties(Dictionary<string, object> dict);

        /// <summary>
        /// Each arity has a single-target form and a params form. A call naming exactly one network
        /// binds here, because C# prefers the normal form over an expanded params array. A call
        /// naming none or several, e.g. SendEvent("a", x, y), binds to the params overload.
        /// </summary>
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

    }
}
