/*
 * The three ids for which DordevelIDChecker.GetTokenByType returns a value.
 */
namespace Dordevel.IDChecker
{
    public enum TokenType
    {
        Amplitude,
        Mopub_interstitial,
        Mopub_rewarded
    }
}
