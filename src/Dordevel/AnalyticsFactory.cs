using UnityEngine;

namespace Dordevel
{
    /// <summary>
    /// Analytics wrappers are built with new, not AddComponent, so they are not attached to a
    /// GameObject and Unity callbacks such as OnApplicationPause are not called on them.
    /// </summary>
    public class AnalyticsFactory : MonoBehaviour
    {
        /// <summary>
        /// This field is never assigned here.
        /// </summary>
        private static DummyNetwork instanceDummyNetwork;
        private static AmplitudeAnalytics instanceAmplitudeAnalytics;
        private static FacebookAnalytics instanceFacebookAnalytics;
        private static DordevelAnalytics instanceDordevelAnalytics;


        public static AbstractAnalytics GetWrapperFor(AnalyticsNetwork network)
        { switch ( network ) {
              case AnalyticsNetwork.Amplitude:
                // One shared instance per network, created lazily on first request.
                return instanceAmplitudeAnalytics ?? (instanceAmplitudeAnalytics = new AmplitudeAnalytics {type = AnalyticsNetwork.Amplitude});
        
                case AnalyticsNetwork.Facebook:
                return instanceFacebookAnalytics ?? (instanceFacebookAnalytics = new FacebookAnalytics {type = AnalyticsNetwork.Facebook});
        
                case AnalyticsNetwork.Dordevel :
                return instanceDordevelAnalytics ?? (instanceDordevelAnalytics = new DordevelAnalytics {type = AnalyticsNetwork.Dordevel});
             
            default:
                // Unknown networks get null, so callers must not dereference the result unchecked.
                return GetDummy();
            }
        
        }

        public static AbstractAnalytics GetDummy()
        {
            // Always null; there is no analytics placeholder.
            return  null;
        }
      
    }

}
