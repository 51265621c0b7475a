using System.Collections.Generic;
using UnityEngine;

namespace Dordevel
{
    public static class SettingsSDK
    {
        /// <summary>
        /// The ad network that DordevelPlugin uses.
        /// </summary>
        public const AdNetwork adNetwork = AdNetwork.Mopub;

        /// <summary>
        /// The build's integrity check; events sent with SendEventIfAppLegal go out only while it
        /// holds.
        /// </summary>
        public static bool isLegalVersion
        {
            get { return Application.genuine; }
        }

        /// <summary>
        /// The analytics networks in the order that their wrappers receive events. Kochava is left
        /// out: AnalyticsFactory has no wrapper for it.
        /// </summary>
        public static Queue<AnalyticsNetwork> GetAnalyticsNetworksQueue()
        {
            return new Queue<AnalyticsNetwork>(new[] {AnalyticsNetwork.Amplitude, AnalyticsNetwork.Facebook, AnalyticsNetwork.Dordevel});
        }
    }
}
