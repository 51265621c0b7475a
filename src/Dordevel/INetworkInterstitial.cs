/*
 * DordevelPlugin inits and loads interstitials at start and shows one only when it is ready.
 */
namespace Dordevel
{
    public interface INetworkInterstitial
    {
        void OnInitInterstitial();
        void OnBeginLoadInterstitial();
        bool IsInterstitialReady();
        void ShowInterstitial();
        bool IsInterstitialEnabled();
    }
}
