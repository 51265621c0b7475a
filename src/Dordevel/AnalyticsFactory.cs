/*
 * Hands out one analytics wrapper per network, creating it on the first request and caching it in
 * a static field so later calls return the same component. Networks without a case get null from
 * GetDummy, and AnalyticsManager.SetValues skips them.
 */
using UnityEngine;

namespace Dordevel
{
    /// <summary>
    /// Analytics wrappers are added as components to the plugin's GameObject, which is kept
    /// through scene loads, so Unity callbacks such as OnApplicationPause are called on them.
    /// </summary>
    public class AnalyticsFactory : MonoBehaviour
    {
        private static DummyNetwork instanceDummyNetwork;
        private static AmplitudeAnalytics instanceAmplitudeAnalytics;
        private static FacebookAnalytics instanceFacebookAnalytics;
        private static DordevelAnalytics instanceDordevelAnalytics;


        /// <summary>
        /// The ?? reads the cached field first; only a null field triggers AddWrapper, and the
        /// assignment stores that result and returns it.
        /// </summary>
        public static AbstractAnalytics GetWrapperFor(AnalyticsNetwork network)
        { switch ( network ) {
              case AnalyticsNetwork.Amplitude:
                return instanceAmplitudeAnalytics ?? (instanceAmplitudeAnalytics = AddWrapper<AmplitudeAnalytics>(AnalyticsNetwork.Amplitude));
        
                case AnalyticsNetwork.Facebook:
                return instanceFacebookAnalytics ?? (instanceFacebookAnalytics = AddWrapper<FacebookAnalytics>(AnalyticsNetwork.Facebook));
        
                case AnalyticsNetwork.Dordevel :
                return instanceDordevelAnalytics ?? (instanceDordevelAnalytics = AddWrapper<DordevelAnalytics>(AnalyticsNetwork.Dordevel));
             
            default:
                return GetDummy();
            }
        
        }

        private static T AddWrapper<T>(AnalyticsNetwork type) where T : AbstractAnalytics
        {
            var wrapper = DordevelLocator.getPlugin().GetGameObject().AddComponent<T>();
            // The type is set before the wrapper is returned, so AnalyticsManager can route calls
            // to it at once.
            wrapper.type = type;
            return wrapper;
        }

        public static AbstractAnalytics GetDummy()
        {
            // Returns null, not a do-nothing wrapper, so callers must null-check the result.
            return  null;
        }
      
    }

}
