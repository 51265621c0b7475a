/*
 * Each getter returns this network as the requested ad interface, or the shared DummyNetwork's
 * version when the class lacks that interface, so the result is never null.
 */
namespace Dordevel
{
    public class NetworkSingleton
    {
        public INetworkInterstitial GetInterstitial() {
            return this as INetworkInterstitial ?? NetworksFactory.GetDummy().GetInterstitial();
        }

        public INetworkRewarded GetRewarded() {
            return this as INetworkRewarded ?? NetworksFactory.GetDummy().GetRewarded();
        }

        public INetworkNative GetNative() {
            return this as INetworkNative ?? NetworksFactory.GetDummy().GetNative();
        } 
    }
}
