/*
 * Fans analytics calls out to the wrappers that SetValues builds from the SettingsSDK network
 * queue. Every public call walks the same wrapper list and forwards only to wrappers whose type
 * matches the target network, which defaults to Amplitude, so calls made before SetValues reach
 * nothing. Overloads that take a params array of networks repeat the single-target overload once
 * per entry. The SendEventIfAppLegal family makes the same sends only while
 * SettingsSDK.isLegalVersion is true. The fixed helpers at the end build event names from a prefix
 * and a value and send them to Amplitude.
 */
using Dordevel.IDChecker;
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Dordevel
{
    public class AnalyticsManager : MonoBehaviour, IAnalyticsManager
    {
        /// <summary>
        /// Holds each wrapper once, in queue order; only SetValues adds to it, and nothing removes
        /// entries.
        /// </summary>
        private readonly List<AbstractAnalytics> analyticsNetworksWrappers = new List<AbstractAnalytics>();

        public void SetValues()
        {
            foreach (var network in SettingsSDK.GetAnalyticsNetworksQueue())
            {
                // The factory caches wrappers, so a network yields the same object on every call,
                // and unsupported networks yield null.
                var wrapper = AnalyticsFactory.GetWrapperFor(network);

                // A network with no wrapper is skipped; repeated calls, or duplicate entries in the
                // queue, do not add the same shared wrapper twice.
                if (wrapper == null || analyticsNetworksWrappers.Contains(wrapper)) continue;
                // Init runs only for wrappers not yet initialized; a wrapper whose Init leaves
                // isInited false is still added and still receives events.
                if (!wrapper.isInited)
                {
                    wrapper.Init();
                }

                analyticsNetworksWrappers.Add(wrapper);
            }
        }


        public void GetStatus()
        {
        }

        public void SessionStart(Dictionary<string, object> dict)
        {
            // Only Amplitude and Kochava wrappers get the session event, and it goes through
            // SendEvent with the name "Session_Start" rather than through the wrapper's
            // SessionStart method.
            foreach (var analytic in analyticsNetworksWrappers)
            {
                if (analytic.type == AnalyticsNetwork.Amplitude)
                {
                    analytic.SendEvent("Session_Start", dict);
                }
                else if (analytic.type == AnalyticsNetwork.Kochava)
                {
                    analytic.SendEvent("Session_Start", dict);
                }
            }
        }

        public void setUserProperties(Dictionary<string, object> dict)
        {
            foreach (var analytic in analyticsNetworksWrappers)
            {
                // User properties go to Amplitude wrappers only; other wrappers never see this
                // call.
                if (analytic.type == AnalyticsNetwork.Amplitude)
                {
                    analytic.SetUserProperties(dict);
                }
            }
        }

        /// <summary>
        /// Each wrapper receives the same dictionary instance, so a wrapper that changes it affects
        /// the wrappers after it in the list.
        /// </summary>
        public void SendEvent(string name, Dictionary<string, object> dict)
        {
            foreach (var analytic in analyticsNetworksWrappers)
            {
                // Unlike SendEventIfAppLegal with a dictionary, this also sends to Kochava
                // wrappers, not only Amplitude ones.
                if (analytic.type == AnalyticsNetwork.Amplitude)
                {
                    analytic.SendEvent(name, dict);
                }
                else if (analytic.type == AnalyticsNetwork.Kochava)
                {
                    analytic.SendEvent(name, dict);
                }
            }
        }

        public void SendEvent(string name, string value)
        {
            // This resolves to the single-target overload with Amplitude, because a call that fits
            // without expanding params is preferred over the params form.
            SendEvent(name, value, AnalyticsNetwork.Amplitude);
        }

        public void SendEvent(string p1, AnalyticsNetwork targetNetwork = AnalyticsNetwork.Amplitude)
        {
            foreach (var analytic in analyticsNetworksWrappers)
            {
                // Wrappers of other types are skipped; if no wrapper has the target type, the
                // event is dropped silently.
                if (analytic.type == targetNetwork)
                {
                    analytic.SendEvent(p1);
                }
            }
        }

        public void SendEvent(string p1, params AnalyticsNetwork[] targetNetworks)
        {
            // An empty array sends nothing, and a network listed twice gets the event twice:
            // ("Tap", Amplitude, Amplitude) logs "Tap" two times.
            foreach (var targetNetwork in targetNetworks)
            {
                SendEvent(p1, targetNetwork);
            }
        }

        public void SendEvent(string p1, string p2, AnalyticsNetwork targetNetwork = AnalyticsNetwork.Amplitude)
        {
            foreach (var analytic in analyticsNetworksWrappers)
            {
                if (analytic.type == targetNetwork)
                {
                    analytic.SendEvent(p1, p2);
                }
            }
        }

        public void SendEvent(string p1, string p2, params AnalyticsNetwork[] targetNetworks)
        {
            // Same expansion as the one-string form: one single-target call per listed network, in
            // array order.
            foreach (var targetNetwork in targetNetworks)
            {
                SendEvent(p1, p2, targetNetwork);
            }
        }

        /// <summary>
        /// Each matching wrapper maps p2 and p3 to its own parameter keys, so the same call
        /// produces differently keyed properties on different networks.
        /// </summary>
        public void SendEvent(string p1, string p2, string p3, AnalyticsNetwork targetNetwork = AnalyticsNetwork.Amplitude)
        {
            foreach (var analytic in analyticsNetworksWrappers)
            {
                if (analytic.type == targetNetwork)
                {
                    analytic.SendEvent(p1, p2, p3);
                }
            }
        }

        public void SendEvent(string p1, string p2, string p3, params AnalyticsNetwork[] targetNetworks)
        {
            foreach (var targetNetwork in targetNetworks)
            {
                SendEvent(p1, p2, p3, targetNetwork);
            }
        }

        public void SendEvent(string p1, string p2, string p3, string p4,
            AnalyticsNetwork targetNetwork = AnalyticsNetwork.Amplitude)
        {
            foreach (var analytic in analyticsNetworksWrappers)
            {
                if (analytic.type == targetNetwork)
                {
                    analytic.SendEvent(p1, p2, p3, p4);
                }
            }
        }

        public void SendEvent(string p1, string p2, string p3, string p4, params AnalyticsNetwork[] targetNetworks)
        {
            foreach (var targetNetwork in targetNetworks)
            {
                SendEvent(p1, p2, p3, p4, targetNetwork);
            }
        }

        /// <summary>
        /// The wrappers turn p2 to p5 into four named properties, except the Dordevel one, which
        /// passes all five values to the plugin unchanged.
        /// </summary>
        public void SendEvent(string p1, string p2, string p3, string p4, string p5,
            AnalyticsNetwork targetNetwork = AnalyticsNetwork.Amplitude)
        {
            foreach (var analytic in analyticsNetworksWrappers)
            {
                if (analytic.type == targetNetwork)
                {
                    analytic.SendEvent(p1, p2, p3, p4, p5);
                }
            }
        }

        public void SendEvent(string p1, string p2, string p3, string p4, string p5,
            params AnalyticsNetwork[] targetNetworks)
        {
            foreach (var targetNetwork in targetNetworks)
            {
                SendEvent(p1, p2, p3, p4, p5, targetNetwork);
            }
        }

        public void SendEventIfAppLegal(string name, string value)
        {
            // Forwards to the single-target overload, so the legal check happens there.
            SendEventIfAppLegal(name, value, AnalyticsNetwork.Amplitude);
        }

        public void SendEventIfAppLegal(string name, Dictionary<string, object> dict)
        {
            // When the flag is false the event is dropped, not queued; when it is true, only
            // Amplitude wrappers receive it.
            if (SettingsSDK.isLegalVersion)
            {
                foreach (var analytic in analyticsNetworksWrappers)
                {
                    if (analytic.type == AnalyticsNetwork.Amplitude)
                    {
                        analytic.SendEvent(name, dict);
                    }
                }
            }
        }

        public void SendEventIfAppLegal(string p1, AnalyticsNetwork targetNetwork = AnalyticsNetwork.Amplitude)
        {
            if (SettingsSDK.isLegalVersion)
            {
                // After the check this delegates to the ungated SendEvent, so routing is exactly
                // the same as SendEvent's.
                SendEvent(p1, targetNetwork);
            }
        }

        public void SendEventIfAppLegal(string p1, params AnalyticsNetwork[] targetNetworks)
        {
            // The flag is checked here and again in each single-target call, so the whole batch is
            // skipped when it is false.
            if (SettingsSDK.isLegalVersion)
            {
                foreach (var targetNetwork in targetNetworks)
                {
                    SendEventIfAppLegal(p1, targetNetwork);
                }
            }
        }

        public void SendEventIfAppLegal(string p1, string p2, AnalyticsNetwork targetNetwork = AnalyticsNetwork.Amplitude)
        {
            if (SettingsSDK.isLegalVersion)
            {
                SendEvent(p1, p2, targetNetwork);
            }
        }

        public void SendEventIfAppLegal(string p1, string p2, params AnalyticsNetwork[] targetNetworks)
        {
            if (SettingsSDK.isLegalVersion)
            {
                foreach (var targetNetwork in targetNetworks)
                {
                    SendEventIfAppLegal(p1, p2, targetNetwork);
                }
            }
        }

        public void SendEventIfAppLegal(string p1, string p2, string p3,
            AnalyticsNetwork targetNetwork = AnalyticsNetwork.Amplitude)
        {
            if (SettingsSDK.isLegalVersion)
            {
                SendEvent(p1, p2, p3, targetNetwork);
            }
        }

        public void SendEventIfAppLegal(string p1, string p2, string p3, params AnalyticsNetwork[] targetNetworks)
        {
            if (SettingsSDK.isLegalVersion)
            {
                foreach (var targetNetwork in targetNetworks)
                {
                    SendEventIfAppLegal(p1, p2, p3, targetNetwork);
                }
            }
        }

        public void SendEventIfAppLegal(string p1, string p2, string p3, string p4,
            AnalyticsNetwork targetNetwork = AnalyticsNetwork.Amplitude)
        {
            if (SettingsSDK.isLegalVersion)
            {
                SendEvent(p1, p2, p3, p4, targetNetwork);
            }
        }

        public void SendEventIfAppLegal(string p1, string p2, string p3, string p4,
            params AnalyticsNetwork[] targetNetworks)
        {
            if (SettingsSDK.isLegalVersion)
            {
                foreach (var targetNetwork in targetNetworks)
                {
                    SendEventIfAppLegal(p1, p2, p3, p4, targetNetwork);
                }
            }
        }

        public void SendEventIfAppLegal(string p1, string p2, string p3, string p4, string p5,
            AnalyticsNetwork targetNetwork = AnalyticsNetwork.Amplitude)
        {
            if (SettingsSDK.isLegalVersion)
            {
                SendEvent(p1, p2, p3, p4, p5, targetNetwork);
            }
        }

        public void SendEventIfAppLegal(string p1, string p2, string p3, string p4, string p5,
            params AnalyticsNetwork[] targetNetworks)
        {
            // The gate and the fan-out work as in the shorter SendEventIfAppLegal forms; only the
            // number of arguments differs.
            if (SettingsSDK.isLegalVersion)
            {
                foreach (var targetNetwork in targetNetworks)
                {
                    SendEventIfAppLegal(p1, p2, p3, p4, p5, targetNetwork);
                }
            }
        }


        public void LevelReached(int levelIndex)
        {
            foreach (var analytic in analyticsNetworksWrappers)
            {
                if (analytic.type == AnalyticsNetwork.Amplitude)
                {
                    // Example: levelIndex 5 sends "ReachLevel_5" to Amplitude wrappers only.
                    analytic.SendEvent("ReachLevel_" + levelIndex);
                }
            }
        }

        public void RewardRequested(string rewardType)
        {
            foreach (var analytic in analyticsNetworksWrappers)
            {
                if (analytic.type == AnalyticsNetwork.Amplitude)
                {
                    // The name is the prefix followed by rewardType unchanged, so "coins" gives
                    // "RequestReward_coins", and a null rewardType gives just the prefix.
                    analytic.SendEvent("RequestReward_" + rewardType);
                }
            }
        }

        /// <summary>
        /// Like the other fixed helpers, this takes no target network and always sends to Amplitude
        /// wrappers.
        /// </summary>
        public void RewardReceived(string rewardType)
        {
            foreach (var analytic in analyticsNetworksWrappers)
            {
                if (analytic.type == AnalyticsNetwork.Amplitude)
                {
                    analytic.SendEvent("ReceiveReward_" + rewardType);
                }
            }
        }

        public void NewCreatureWasOpened(string creatureInfo)
        {
            foreach (var analytic in analyticsNetworksWrappers)
            {
                if (analytic.type == AnalyticsNetwork.Amplitude)
                {
                    // The prefix contains a space, so the event name reads, for example, "Open
                    // creature_dragon", with the info appended exactly as given.
                    analytic.SendEvent("Open creature_" + creatureInfo);
                }
            }
        }
    }
}
