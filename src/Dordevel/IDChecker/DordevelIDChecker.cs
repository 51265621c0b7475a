namespace Dordevel.IDChecker
{
    /// <summary>
    /// The app's Amplitude key and MoPub ad unit ids. The values here are placeholders: the real
    /// ones are the app owner's.
    /// </summary>
    public static class DordevelIDChecker
    {
        private const string AmplitudeKey = "amplitude-api-key";
        private const string MopubInterstitialAdUnit = "mopub-interstitial-ad-unit";
        private const string MopubRewardedAdUnit = "mopub-rewarded-ad-unit";

        /// <summary>
        /// A type with no token gives null.
        /// </summary>
        public static string GetTokenByType(TokenType type)
        {
            switch (type)
            {
                case TokenType.Amplitude:
                    return AmplitudeKey;
                case TokenType.Mopub_interstitial:
                    return MopubInterstitialAdUnit;
                case TokenType.Mopub_rewarded:
                    return MopubRewardedAdUnit;
                default:
                    return null;
            }
        }
    }
}
