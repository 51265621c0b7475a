/*
 * Creates one object per ad network on its first request and returns the cached object from a
 * static field afterwards. Any other network gets the shared DummyNetwork from GetDummy. Unlike
 * the analytics wrappers, these are plain objects, not components.
 */
using UnityEngine; 

namespace Dordevel
{

	public static class NetworksFactory{	

		static private DummyNetwork instanceDummyNetwork;
        private static DordevelNetwork instanceDordevelAds;
		static private MopubNetwork instanceMopubNetwork;

		public static NetworkSingleton GetWrapperFor(AdNetwork network)
	    {
	        switch (network)
	        { 
	            case AdNetwork.DordevelAds:
	                return instanceDordevelAds ?? (instanceDordevelAds = new DordevelNetwork());
	            case AdNetwork.Mopub:
	                return instanceMopubNetwork ?? (instanceMopubNetwork = new MopubNetwork());
	            default:
                    return GetDummy();
            }

    }

		public static NetworkSingleton GetDummy()
	    {
	        return instanceDummyNetwork ?? (instanceDummyNetwork = new DummyNetwork());
	    }

	}
}
